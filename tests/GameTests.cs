/*
 * Xunit facts that load a level through Program.Load and then feed frames through Program.Play,
 * checking gravity, eating, knockback, health, score, game over and level changes. Each string
 * passed to Play is one frame of held keys, name>name contacts and score settings, with 0.25
 * seconds per frame. The helpers look the players up by name each time, since every load replaces
 * the objects. Each fact starts with a load, which clears the shared scene and coroutines.
 */
using System.IO;
using UnityEngine;
using Xunit;

// One class: the stand-in's scene, keys and clock are static.
public class GameTests
{
	static GameObject P1 { get { return GameObject.Find("P1"); } }
	static GameObject P2 { get { return GameObject.Find("P2"); } }

	static Rigidbody2D Body(GameObject player) { return player.GetComponent<Rigidbody2D>(); }

	static bool Eating(GameObject player) { return player.GetComponent<Animator>().GetBool("isEat"); }

	static void Play(params string[] frames)
	{
		foreach (string frame in frames)
			Program.Play(frame);
	}

	[Fact]
	public void FastFallFollowsEachPlayersKey()
	{
		Program.Load("sceneTest");
		Play("DownArrow");
		Assert.Equal(50, Body(P1).gravityScale);
		Assert.Equal(3, Body(P2).gravityScale);
		Play("S");
		Assert.Equal(3, Body(P1).gravityScale);
		Assert.Equal(50, Body(P2).gravityScale);
	}

	[Fact]
	public void EatingRemovesFoodAndEndsAfterOneAndAHalfSeconds()
	{
		Program.Load("sceneTest");
		// Six frames of 0.25 s make 1.5 s: both flags must still be set then and clear after one
		// frame more.
		Play("P1>Pizza P2>Afro", "", "", "", "", "");
		Assert.Null(GameObject.Find("Pizza"));
		Assert.True(Eating(P1));
		Assert.True(Eating(P2));
		Play("");
		Assert.False(Eating(P1));
		Assert.False(Eating(P2));
	}

	[Fact]
	public void KnockbackPushesAlongFacingForOneSecondOnlyWithKeyHeld()
	{
		Program.Load("sceneTest");
		Play("P1>P2");
		Assert.Equal(Vector2.zero, Body(P2).velocity);
		Assert.False(Eating(P1));
		P2.transform.localScale = new Vector3(-1, 1, 1);
		Play("DownArrow S P1>P2", "", "", "");
		Assert.Equal(500, Body(P2).velocity.x);
		Assert.Equal(-500, Body(P1).velocity.x);
		Play("", "DownArrow S P1>P2");
		Assert.Equal(125, Body(P2).velocity.x);
		Assert.Equal(-125, Body(P1).velocity.x);
	}

	[Fact]
	public void HealthLosesTenPerEnemyContactAndRespawnsFull()
	{
		Program.Load("sceneTest");
		new GameObject("Red") { tag = "rouge" }.AddComponent<Collider2D>();
		new GameObject("Blue") { tag = "bleu" }.AddComponent<Collider2D>();
		// Each player also touches an object of its own tag, and only one loss of 10 is expected,
		// so only the enemy contact counts.
		Play("P1>Red P2>Blue P1>P2");
		Assert.Equal(90, P1.GetComponent<health>().currentHealth);
		Assert.Equal(90, P2.GetComponent<health1>().currentHealth);
		// Nine more hits make 100 lost in all, after which both must be back to full at their
		// spawn points.
		for (int hit = 1; hit < 10; hit++)
			Play("P1>P2");
		Assert.Equal(100, P1.GetComponent<health>().currentHealth);
		Assert.Equal(100, P2.GetComponent<health1>().currentHealth);
		Assert.Equal(GameObject.Find("P1Spawn").transform.position, P1.transform.position);
		Assert.Equal(GameObject.Find("P2Spawn").transform.position, P2.transform.position);
	}

	[Fact]
	public void ScoreShowsBothAndEndsMatchAboveFive()
	{
		Program.Load("sceneTest");
		StringWriter screen = new StringWriter();
		// The labels go to standard output, so capturing it lets the two score lines be matched.
		System.Console.SetOut(screen);
		Play("J1=5 J2=4");
		Assert.Contains("Score Joueur 1: 5\nScore Joueur 2: 4\n", screen.ToString());
		Assert.NotNull(P1);
		Play("J2=6");
		Assert.Equal("1", Application.loadedLevelName);
	}

	[Fact]
	public void TitleStartsMatchOnAnyKey()
	{
		Program.Load("title");
		Play("");
		Assert.Null(P1);
		Play("Space");
		Assert.NotNull(P1);
	}

	[Fact]
	public void GameOverLoadsTheLoserOfTheTaggedPlayer()
	{
		Program.Load("sceneTest");
		// Pizza has no tag, so touching Void with it must not end the match.
		Play("Pizza>Void");
		Assert.Equal("sceneTest", Application.loadedLevelName);
		Play("P1>Void");
		Assert.Equal("RedLooser", Application.loadedLevelName);
		Program.Load("sceneTest");
		Play("P2>Void");
		Assert.Equal("Bluelooser", Application.loadedLevelName);
	}

	[Fact]
	public void RestartReloadsMatchWhileSpaceHeld()
	{
		Program.Load("RedLooser");
		Play("S");
		Assert.Null(P1);
		Play("Space");
		Assert.NotNull(P1);
	}
}
