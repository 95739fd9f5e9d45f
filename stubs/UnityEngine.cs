// Stand-in for the Unity engine: only the members that src/ calls, and Engine.Frame, which plays
// the engine's part. Nothing is drawn; scenes are only remembered by name.
global using Vector3 = System.Numerics.Vector3;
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

		/// <summary>
		/// Only checks for null here; in Unity a destroyed object also converts to false.
		/// </summary>
		public static implicit operator bool(Object o) => o is not null;

		public static GameObject Instantiate(GameObject o)
		{
			var g = new GameObject(o.name + "(Clone)") { tag = o.tag };
			g.parts = o.parts.Select(c => { var k = (Component)c.MemberwiseClone(); k.gameObject = g; return k; }).ToList();
			g.transform = g.GetComponent<Transform>();
			return g;
		}

		/// <summary>
		/// Removes the object from the list at once; Unity destroys it only after the current
		/// frame's update.
		/// </summary>
		public static void Destroy(GameObject o) => GameObject.all.Remove(o);
	}

	public class GameObject : Object
	{
		public static List<GameObject> all = new();
		internal List<Component> parts = new();
		bool active = true;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			all.Add(this);
			transform = AddComponent<Transform>();
		}

		public GameObject gameObject => this;
		public bool activeInHierarchy => active;
		public void SetActive(bool on) => active = on;
		/// <summary>
		/// Here Awake waits for Engine.Frame, whereas Unity calls it inside AddComponent when the
		/// object is active.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; parts.Add(c); return c; }
		public T GetComponent<T>() => GetComponents<T>().FirstOrDefault();
		public T[] GetComponents<T>() => parts.OfType<T>().ToArray();
		public static GameObject Find(string name) => all.Find(g => g.active && g.name == name);

		public void SendMessage(string method, object value = null)
		{
			if (!GetComponents<MonoBehaviour>().Select(b => b.Call(method, value)).ToArray().Contains(true))
				Debug.Log(name + " has no " + method);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
	}

	public class Transform : Component
	{
		public Vector3 position;

		/// <summary>
		/// Moves the position only; Unity's RotateAround also turns the object.
		/// </summary>
		public void RotateAround(Vector3 point, Vector3 axis, float angle) =>
			position = point + Vector3.Transform(position - point, System.Numerics.Quaternion.CreateFromAxisAngle(Vector3.Normalize(axis), angle * MathF.PI / 180));
	}

	public class Behaviour : Component { public bool enabled = true; }

	public class MonoBehaviour : Behaviour
	{
		internal bool awoke, started;

		internal bool Call(string method, object value = null)
		{
			var m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(this, m.GetParameters().Length > 0 ? new[] { value } : null);
			return m != null;
		}

		public void StartCoroutine(IEnumerator routine) => Engine.Step(routine);

		public void Invoke(string method, float time)
		{
			IEnumerator Later() { yield return new WaitForSeconds(time); Call(method); }
			StartCoroutine(Later());
		}
	}

	public class Collider : Component { }

	public class Material : Object { }

	public class Animator : Behaviour
	{
		internal Dictionary<string, bool> bools = new();
		public void SetBool(string name, bool value) => bools[name] = value;
		public bool GetBool(string name) => bools.GetValueOrDefault(name);
	}

	public record WaitForSeconds(float seconds);

	public static class Time { public static float deltaTime; }

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Random
	{
		public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new();
		public static int GetInt(string key) => ints.GetValueOrDefault(key);
		public static void SetInt(string key, int value) => ints[key] = value;
	}

	public static class Engine
	{
		static double time;
		static List<(double due, IEnumerator routine)> waits = new();

		public static void Clear()
		{
			GameObject.all.Clear();
			waits.Clear();
		}

		internal static void Step(IEnumerator routine)
		{
			if (routine.MoveNext())
				waits.Add((time + ((routine.Current as WaitForSeconds)?.seconds ?? 0), routine));
		}

		static void Each(Func<MonoBehaviour, bool> when, string method)
		{
			foreach (var g in GameObject.all.ToArray())
				if (g.activeInHierarchy)
					foreach (var b in g.GetComponents<MonoBehaviour>())
						if (when(b))
							b.Call(method);
		}

		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds;
			time += seconds;
			Each(b => !b.awoke && (b.awoke = true), "Awake");
			Each(b => b.enabled && !b.started && (b.started = true), "Start");
			Each(b => b.enabled, "Update");
			foreach (var w in waits.Where(w => w.due <= time).ToArray())
			{
				waits.Remove(w);
				Step(w.routine);
			}
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public record struct Scene(string name);

	public static class SceneManager
	{
		static string asked;
		/// <summary>
		/// Only remembers the name; Unity would unload the current scene's objects, which stay
		/// here.
		/// </summary>
		public static void LoadScene(string name) => asked = name;
		public static Scene GetActiveScene() => new(asked);
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour { public string text = ""; }
}
