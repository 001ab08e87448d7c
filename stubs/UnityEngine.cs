// Stand-in for the Unity engine, which is not rebuilt here: only the members that the scripts in
// src/ and the example (doing the host's part, through Host) use. Nothing is drawn and no sound is
// heard: an AudioSource prints what it plays and at what volume.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal static readonly List<GameObject> live = new List<GameObject>();

		public string name;
		internal bool destroyed;

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject gameObject in live)
				foreach (Component component in gameObject.components)
					if (type.IsInstanceOfType(component))
						return component;
			return null;
		}

		public static void Destroy(Object obj)
		{
			GameObject gameObject = (GameObject)obj;
			gameObject.destroyed = true;
			foreach (Component component in gameObject.components)
				component.destroyed = true;
			live.Remove(gameObject);
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			((GameObject)obj).kept = true;
		}

		// As in Unity, a destroyed object equals null.
		static bool IsNull(Object obj)
		{
			return ReferenceEquals(obj, null) || obj.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			return IsNull(a) ? IsNull(b) : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object obj)
		{
			return base.Equals(obj);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;

		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			live.Add(this);
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			if (activeInHierarchy)
				component.Enable(true);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Runs OnEnable or OnDisable on this object's components when its state in the hierarchy
		/// changes, and Awake before the first OnEnable.
		/// </summary>
		public void SetActive(bool value)
		{
			bool wasActive = activeInHierarchy;
			active = value;
			if (activeInHierarchy != wasActive)
				foreach (Component component in components.ToArray())
					component.Enable(value);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return live.FirstOrDefault(gameObject => gameObject.tag == tag);
		}
	}

	public class Component : Object
	{
		bool awake;

		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public Camera camera
		{
			get { return GetComponent<Camera>(); }
		}

		public AudioSource audio
		{
			get { return GetComponent<AudioSource>(); }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal void Enable(bool value)
		{
			if (value && !awake)
			{
				awake = true;
				Call("Awake");
			}
			Call(value ? "OnEnable" : "OnDisable");
		}

		/// <summary>
		/// Calls one of the script's own messages (Awake, OnEnable, Update, ...) by name, as Unity does.
		/// </summary>
		internal void Call(string message)
		{
			MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public class MonoBehaviour : Component
	{
		internal static readonly List<KeyValuePair<float, IEnumerator>> coroutines = new List<KeyValuePair<float, IEnumerator>>();

		public void StartCoroutine(IEnumerator routine)
		{
			Resume(routine);
		}

		internal static void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				coroutines.Add(new KeyValuePair<float, IEnumerator>(Host.time + (wait == null ? 0f : wait.seconds), routine));
			}
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Transform parent;
	}

	public struct Vector3
	{
		public float x, y, z;
	}

	public class Camera : Component
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		float currentVolume = 1f;

		public AudioClip clip;
		public bool loop;
		public bool playOnAwake = true;

		public bool isPlaying { get; private set; }

		public float volume
		{
			get { return currentVolume; }
			set
			{
				currentVolume = value;
				Print("volume", clip);
			}
		}

		public void Play()
		{
			isPlaying = true;
			Print("Play", clip);
		}

		public void Stop()
		{
			isPlaying = false;
			Print("Stop", clip);
		}

		public void PlayOneShot(AudioClip clip)
		{
			Print("PlayOneShot", clip);
		}

		void Print(string what, AudioClip clip)
		{
			Console.WriteLine(gameObject.name + ": " + what + " (clip " + (clip == null ? "none" : clip.name) + ", volume " + currentVolume + ")");
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Resources
	{
		/// <summary>
		/// The clip of that name in the game's Resources folder, copied beside the program; null when
		/// there is none.
		/// </summary>
		public static Object Load(string path)
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
			if (!Directory.Exists(folder) || Directory.GetFiles(folder, path + ".*").Length == 0)
				return null;
			return new AudioClip { name = path };
		}
	}

	/// <summary>
	/// Kept in a file beside the program, so that a setting survives a restart.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");

		static List<string> Lines()
		{
			return File.Exists(file) ? File.ReadAllLines(file).ToList() : new List<string>();
		}

		public static int GetInt(string key, int defaultValue)
		{
			string line = Lines().FirstOrDefault(l => l.StartsWith(key + "="));
			return line == null ? defaultValue : int.Parse(line.Substring(key.Length + 1));
		}

		public static void SetInt(string key, int value)
		{
			List<string> lines = Lines();
			lines.RemoveAll(l => l.StartsWith(key + "="));
			lines.Add(key + "=" + value);
			File.WriteAllLines(file, lines);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>
		/// Leaves out the upper bound, as Unity's int version does.
		/// </summary>
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public enum KeyCode
	{
		None,
		Escape
	}

	public static class Input
	{
		internal static KeyCode keyUp;

		public static bool GetKeyUp(KeyCode key)
		{
			return key == keyUp;
		}
	}

	public enum RuntimePlatform
	{
		LinuxPlayer,
		Android
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static string loadedLevelName = "";

		/// <summary>
		/// Destroys every object not kept by DontDestroyOnLoad, then has the host load the scene.
		/// </summary>
		public static void LoadLevel(int index)
		{
			foreach (GameObject gameObject in Object.live.ToArray())
				if (!gameObject.kept)
					Object.Destroy(gameObject);
			Host.loadLevel(index);
		}
	}

	/// <summary>
	/// Not Unity's API: the part that the Unity player plays, for the program that hosts the scripts.
	/// </summary>
	public static class Host
	{
		/// <summary>
		/// Builds the scene of that index, for Application.LoadLevel.
		/// </summary>
		public static Action<int> loadLevel;

		internal static float time;

		/// <summary>
		/// Lets deltaTime seconds of game time pass, runs Update on every active behaviour with keyUp
		/// released in this frame, then the coroutines that are due.
		/// </summary>
		public static void Frame(float deltaTime, KeyCode keyUp = KeyCode.None)
		{
			time += deltaTime;
			Input.keyUp = keyUp;
			foreach (GameObject gameObject in Object.live.ToArray())
				if (gameObject.activeInHierarchy)
					foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>().ToArray())
						behaviour.Call("Update");
			Input.keyUp = KeyCode.None;
			foreach (KeyValuePair<float, IEnumerator> due in MonoBehaviour.coroutines.Where(c => c.Key <= time).ToArray())
			{
				MonoBehaviour.coroutines.Remove(due);
				MonoBehaviour.Resume(due.Value);
			}
		}
	}
}
