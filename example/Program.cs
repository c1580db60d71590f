// Example host: does Unity's part. Loading a level builds its objects in code; each input line is one frame.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Load("title");
		string line;
		while ((line = Console.ReadLine()) != null)
			Play(line);
	}

	public static void Load(string level)
	{
		// Loading clears the scene and pending coroutines first, so the objects built below are
		// the only ones in the new level.
		Application.LoadLevel(level);
		Console.WriteLine("level " + level);
		if (level == "title")
			new GameObject("Title").AddComponent<anybutton>();
		else if (level == "RedLooser" || level == "Bluelooser")
			new GameObject("Restart").AddComponent<restart>();
		else if (level == "sceneTest")
		{
			// P1 is tagged rouge at x = -5 and P2 bleu at x = 5; Player also places a spawn marker
			// 5 units above each, which the Find calls below rely on.
			GameObject p1 = Player("P1", "rouge", -5), p2 = Player("P2", "bleu", 5);
			p1.AddComponent<AttackPerso>().ennemy = p2;
			p2.AddComponent<AttackPerso2>().ennemy = p1;
			health health = p1.AddComponent<health>();
			health.Player = p1;
			health.enemy = p2;
			health.spawnpoint = GameObject.Find("P1Spawn");
			health1 health1 = p2.AddComponent<health1>();
			health1.Player = p2;
			health1.enemy = p1;
			health1.spawnpoint = GameObject.Find("P2Spawn");
			// The food items and Void get only a collider, enough for the host to name them in
			// contacts.
			foreach (string name in new[] { "Afro", "Burgeur", "Pizza", "Void" })
				new GameObject(name).AddComponent<Collider2D>();
			GameObject.Find("Void").AddComponent<gameover>();
			new GameObject("Score").AddComponent<Score>();
		}
	}

	static GameObject Player(string name, string tag, float x)
	{
		GameObject player = new GameObject(name) { tag = tag, transform = { position = new Vector3(x, 0, 0) } };
		player.AddComponent<Rigidbody2D>();
		player.AddComponent<Animator>();
		player.AddComponent<Collider2D>();
		new GameObject(name + "Spawn") { transform = { position = new Vector3(x, 5, 0) } };
		return player;
	}

	static Collider2D Collider(string name) { return GameObject.Find(name)?.GetComponent<Collider2D>(); }

	public static void Play(string line)
	{
		string level = Application.loadedLevelName;
		List<(Collider2D, Collider2D)> contacts = new List<(Collider2D, Collider2D)>();
		Score score = GameObject.Find("Score")?.GetComponent<Score>();
		// Keys count as held only for the line they appear on.
		Input.keys.Clear();
		// Each word is tried in turn as a KeyCode name, then as a pair like P1>Pizza whose two
		// names both have colliders, then as J1= or J2= with an integer when a Score exists;
		// anything else, such as P1>Nobody, is reported as skipped.
		foreach (string word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
		{
			string[] pair = word.Split('>');
			if (Enum.IsDefined(typeof(KeyCode), word))
				Input.keys.Add(Enum.Parse<KeyCode>(word));
			else if (pair.Length == 2 && Collider(pair[0]) is Collider2D a && Collider(pair[1]) is Collider2D b)
				contacts.Add((a, b));
			else if (score != null && word.StartsWith("J1=") && int.TryParse(word[3..], out int j1))
				score.scoreJ1 = j1;
			else if (score != null && word.StartsWith("J2=") && int.TryParse(word[3..], out int j2))
				score.scoreJ2 = j2;
			else
				Console.WriteLine("skipped: " + word);
		}
		GameObject.Frame(contacts);
		foreach (string name in new[] { "P1", "P2" })
		{
			GameObject p = GameObject.Find(name);
			if (p == null)
				continue;
			Rigidbody2D body = p.GetComponent<Rigidbody2D>();
			// P2 carries health1 instead of health, so the fallback reads its value.
			Console.WriteLine($"{name} health {p.GetComponent<health>()?.currentHealth ?? p.GetComponent<health1>().currentHealth} position {p.transform.position} gravityScale {body.gravityScale} velocity {body.velocity} isEat {p.GetComponent<Animator>().GetBool("isEat")}");
		}
		// A script that loaded a level during the frame changed the name; Load then builds that
		// level's objects, which start on the next frame.
		if (Application.loadedLevelName != level)
			Load(Application.loadedLevelName);
	}
}
