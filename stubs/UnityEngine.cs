// Stand-in for the Unity engine: only what src/ calls, and the frame loop Unity runs for the scripts.
// No physics, rendering or scenes: nothing moves by itself, and the host gives each frame's contacts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		public override string ToString() { return name; }
		/// <summary>
		/// Removes a GameObject at once and ignores a component, while Unity destroys either at the
		/// end of the frame.
		/// </summary>
		public static void Destroy(Object obj) { GameObject.scene.Remove(obj as GameObject); }
	}

	public class GameObject : Object
	{
		public static List<GameObject> scene = new List<GameObject>();
		public string tag;
		public Transform transform = new Transform();
		List<Component> components = new List<Component>();
		bool started;

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this, name = name };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public static GameObject Find(string name) { return scene.Find(g => g.name == name); }

		/// <summary>
		/// Only non-public instance methods are called and a message with no receiver is skipped
		/// silently, while Unity also calls public ones and by default logs an error when no
		/// component has the method.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components)
				component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)
					?.Invoke(component, value == null ? null : new[] { value });
		}

		// One frame, in Unity's order.
		public static void Frame(IEnumerable<(Collider2D a, Collider2D b)> contacts)
		{
			foreach (GameObject g in scene.Where(g => !g.started).ToList())
			{
				g.started = true;
				g.SendMessage("Start");
			}
			foreach ((Collider2D a, Collider2D b) in contacts)
			{
				a.gameObject.SendMessage("OnTriggerEnter2D", b);
				b.gameObject.SendMessage("OnTriggerEnter2D", a);
			}
			scene.ToList().ForEach(g => g.SendMessage("Update"));
			scene.ToList().ForEach(g => g.SendMessage("OnGUI"));
			foreach ((IEnumerator body, float at) routine in MonoBehaviour.routines.ToList())
				if (routine.at <= Time.time && MonoBehaviour.routines.Remove(routine))
					MonoBehaviour.Resume(routine.body);
			Time.time += Time.deltaTime;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public bool CompareTag(string tag) { return gameObject.tag == tag; }
	}

	public class MonoBehaviour : Component
	{
		public static List<(IEnumerator body, float at)> routines = new List<(IEnumerator body, float at)>();
		public void StartCoroutine(IEnumerator routine) { Resume(routine); }
		// Runs to the next yield; resumes after WaitForSeconds once they have passed, else on the next frame.
		public static void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
				routines.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? Time.deltaTime)));
		}
	}

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Transform
	{
		public Vector3 position, localScale = new Vector3(1, 1, 1), right = new Vector3(1, 0, 0);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator *(Vector3 v, float f) { return new Vector3(v.x * f, v.y * f, v.z * f); }
		public override string ToString() { return $"({x}, {y}, {z})"; }
	}

	public struct Vector2
	{
		public static Vector2 zero;
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public override string ToString() { return $"({x}, {y})"; }
	}

	public class Rigidbody2D : Component
	{
		/// <summary>
		/// Starts at 0, where Unity's default is 1.
		/// </summary>
		public float gravityScale;
		public Vector2 velocity;
		/// <summary>
		/// Changes velocity at once as for a mass of 1, while Unity divides by mass and applies the
		/// force at the next physics step.
		/// </summary>
		public void AddForce(Vector2 force) { velocity = new Vector2(velocity.x + force.x * Time.deltaTime, velocity.y + force.y * Time.deltaTime); }
	}

	public class Animator : Component
	{
		Dictionary<string, bool> flags = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) { flags[name] = value; }
		public bool GetBool(string name) { return flags.GetValueOrDefault(name); }
	}

	public class Collider2D : Component { }

	public enum KeyCode { DownArrow, S, Space }

	public static class Input
	{
		// Held this frame; the host fills it.
		public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static bool anyKey { get { return keys.Count > 0; } }
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
	}

	public static class Time
	{
		public static float time;
		/// <summary>
		/// Fixed for every frame, while Unity measures each frame's length.
		/// </summary>
		public const float deltaTime = 0.25f;
	}

	// Standard output is the screen.
	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class GUILayout
	{
		public static void Label(string text) { Console.WriteLine(text); }
	}

	public static class Application
	{
		public static string loadedLevelName;
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			GameObject.scene.Clear();
			MonoBehaviour.routines.Clear();
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) { Application.LoadLevel(sceneName); }
	}
}
