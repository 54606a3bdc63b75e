// A plain stand-in for the Unity engine (UnityEngine), not the engine itself: only the members that
// src/ and example/ call. No renderer, no sound device; the example does the engine's scene and frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void Destroy(Object obj)
		{
			GameObject.all.Remove(obj as GameObject);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
	}

	public class Transform : Component, IEnumerable
	{
		readonly List<Transform> children = new List<Transform>();
		public Transform parent { get; private set; }

		public void SetParent(Transform newParent)
		{
			parent?.children.Remove(this);
			parent = newParent;
			newParent?.children.Add(this);
		}

		public IEnumerator GetEnumerator() => children.GetEnumerator();
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		readonly List<Component> components = new List<Component>();
		bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			all.Add(this);
		}

		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

		public T GetComponentInChildren<T>() where T : Component
		{
			T found = GetComponent<T>();
			foreach (Transform child in transform)
			{
				found = found ?? child.gameObject.GetComponentInChildren<T>();
			}
			return found;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) => all.FindAll(g => g.tag == tag && g.activeInHierarchy).ToArray();
	}

	public class Coroutine
	{
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class MonoBehaviour : Component
	{
		static readonly List<KeyValuePair<float, IEnumerator>> waiting = new List<KeyValuePair<float, IEnumerator>>();

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Resume(routine);
			return new Coroutine();
		}

		static void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				float wait = routine.Current is WaitForSeconds w ? w.seconds : 0;
				waiting.Add(new KeyValuePair<float, IEnumerator>(Time.time + wait, routine));
			}
		}

		/// <summary>
		/// The engine's frame: resumes the coroutines whose wait is over. The example calls it before each press.
		/// </summary>
		public static void RunFrame()
		{
			foreach (KeyValuePair<float, IEnumerator> due in waiting.FindAll(e => e.Key <= Time.time))
			{
				waiting.Remove(due);
				Resume(due.Value);
			}
		}
	}

	public static class Time
	{
		static readonly Stopwatch clock = Stopwatch.StartNew();
		public static float time => (float)clock.Elapsed.TotalSeconds;
	}

	public class Sprite : Object
	{
	}

	public class TextAsset : Object
	{
		public TextAsset(string text)
		{
			this.text = text;
		}

		public string text { get; }
	}

	/// <summary>
	/// No sound device here: Play only marks the source as playing.
	/// </summary>
	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}
	}

	/// <summary>
	/// Kept in a file beside the program, so that a saved game is there on the next start, as on a device.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.json");
		static Dictionary<string, string> prefs;

		static Dictionary<string, string> Prefs => prefs ??= File.Exists(path)
			? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path))
			: new Dictionary<string, string>();

		public static string GetString(string key, string defaultValue) => Prefs.TryGetValue(key, out string value) ? value : defaultValue;

		public static void SetString(string key, string value)
		{
			Prefs[key] = value;
			Save();
		}

		public static void SetInt(string key, int value) => SetString(key, value.ToString());

		public static void DeleteKey(string key)
		{
			Prefs.Remove(key);
			Save();
		}

		public static void DeleteAll()
		{
			Prefs.Clear();
			Save();
		}

		public static void Save() => File.WriteAllText(path, JsonSerializer.Serialize(Prefs));
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
	}

	public enum RuntimePlatform
	{
		LinuxPlayer,
		IPhonePlayer
	}

	public static class Application
	{
		public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;

		/// <summary>
		/// No browser or store here: prints the address it would open.
		/// </summary>
		public static void OpenURL(string url) => Console.WriteLine("Opens " + url);
	}
}
