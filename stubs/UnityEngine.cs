/*
 * Stand-in for the game engine (UnityEngine and its Events, UI, EventSystems and SceneManagement
 * parts); the engine itself is not rebuilt. It keeps the objects of one scene and sends them the
 * engine's messages, found by name on each component (private ones and those of base classes
 * too); its services (PlayerPrefs, Resources, Application, Social, audio, log) work in memory or
 * on the console. Engine is the host's side: it builds and destroys the scene and steps frames.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		public const float frameTime = 0.05f;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static bool loading;
		static bool shown;
		internal static double now;
		static long frames;

		public static void BeginScene()
		{
			loading = true;
		}

		/// <summary>Awakes and enables the active objects, which come in view once the next frame is drawn.</summary>
		public static void EndScene()
		{
			loading = false;
			shown = false;
			foreach (GameObject obj in objects.ToList())
				obj.Activate();
		}

		public static void DestroyScene()
		{
			foreach (Component c in objects.SelectMany(o => o.components).ToList())
			{
				if (c.live)
					Send(c, "OnDisable");
				if (c.awoken)
					Send(c, "OnDestroy");
			}
			objects.Clear();
			coroutines.Clear();
		}

		public static GameObject Find(string name)
		{
			return objects.FirstOrDefault(o => o.name == name);
		}

		/// <summary>One frame: Start where due, Update, the coroutines whose wait is over, LateUpdate, then the scene's first drawing.</summary>
		public static void Step()
		{
			now = ++frames * (double)frameTime;
			Time.deltaTime = frameTime;
			Time.realtimeSinceStartup = (float)now;
			foreach (Component c in Live().Where(c => !c.started))
			{
				c.started = true;
				Send(c, "Start");
			}
			foreach (Component c in Live().Where(c => c.started))
				Send(c, "Update");
			foreach (Coroutine routine in coroutines.ToList())
				routine.Advance();
			foreach (Component c in Live().Where(c => c.started))
				Send(c, "LateUpdate");
			if (!shown)
			{
				shown = true;
				foreach (Renderer renderer in Object.FindObjectsOfType<Renderer>())
					Send(renderer.gameObject, "OnBecameVisible");
			}
		}

		static List<Component> Live()
		{
			return objects.SelectMany(o => o.components).Where(c => c.live).ToList();
		}

		public static void Send(GameObject obj, string message)
		{
			foreach (Component c in obj.components.ToList())
				Send(c, message);
		}

		public static void Send(Component c, string message)
		{
			for (Type t = c.GetType(); t != null; t = t.BaseType)
			{
				MethodInfo method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (method == null)
					continue;
				try
				{
					method.Invoke(c, null);
				}
				catch (TargetInvocationException e)
				{
					ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				}
				return;
			}
		}
	}

	public class Object
	{
		public virtual string name { get; set; }

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().ToArray();
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public Transform transform;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			if (!Engine.loading && activeInHierarchy)
				c.Wake();
			return c;
		}

		public T GetComponent<T>() where T : class
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// This searches inactive children too, unlike Unity's parameterless
		/// GetComponentInChildren, which returns only components on active objects.
		/// </summary>
		public T GetComponentInChildren<T>() where T : class
		{
			T found = GetComponent<T>();
			foreach (Transform child in transform.children)
				found = found ?? child.gameObject.GetComponentInChildren<T>();
			return found;
		}

		public void SetActive(bool value)
		{
			if (activeSelf == value)
				return;
			activeSelf = value;
			if (Engine.loading)
				return;
			if (value)
				Activate();
			else
				Deactivate();
		}

		internal void Activate()
		{
			foreach (Component c in components.ToList())
				if (activeInHierarchy)
					c.Wake();
			foreach (Transform child in transform.children.ToList())
				if (child.gameObject.activeSelf)
					child.gameObject.Activate();
		}

		void Deactivate()
		{
			foreach (Component c in components.Where(c => c.live).ToList())
			{
				c.live = false;
				Engine.Send(c, "OnDisable");
			}
			foreach (Transform child in transform.children.ToList())
				child.gameObject.Deactivate();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool awoken, live, started;

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		internal virtual bool isEnabled
		{
			get { return false; }
		}

		/// <summary>Awake on the first activation, then OnEnable when enabled.</summary>
		internal void Wake()
		{
			if (!awoken)
			{
				awoken = true;
				Engine.Send(this, "Awake");
			}
			if (isEnabled && !live && gameObject.activeInHierarchy)
			{
				live = true;
				Engine.Send(this, "OnEnable");
			}
		}

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T>() where T : class
		{
			return gameObject.GetComponentInChildren<T>();
		}
	}

	public class Behaviour : Component
	{
		bool enabledSelf = true;

		internal override bool isEnabled
		{
			get { return enabledSelf; }
		}

		public bool enabled
		{
			get { return enabledSelf; }
			set
			{
				if (enabledSelf == value)
					return;
				enabledSelf = value;
				if (awoken && value)
					Wake();
				else if (live && !value)
				{
					live = false;
					Engine.Send(this, "OnDisable");
				}
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			// The coroutine is not tied to its MonoBehaviour, so it keeps running after the object
			// is deactivated or destroyed, while Unity stops it. Only its end, StopCoroutine or
			// DestroyScene removes it.
			Coroutine c = new Coroutine { routine = routine };
			Engine.coroutines.Add(c);
			c.Advance();
			return c;
		}

		public void StopCoroutine(Coroutine routine)
		{
			Engine.coroutines.Remove(routine);
		}
	}

	public class Coroutine
	{
		internal IEnumerator routine;
		double resumeAt;

		/// <summary>Runs the routine to its next yield once its wait is over.</summary>
		internal void Advance()
		{
			if (Engine.now + 1e-4 < resumeAt)
				return;
			if (!routine.MoveNext())
			{
				Engine.coroutines.Remove(this);
				return;
			}
			// Any yielded value other than WaitForSeconds, including a Coroutine, resumes on the
			// next frame. Unity would wait for a yielded Coroutine to finish.
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			resumeAt = wait == null ? 0 : Engine.now + wait.seconds;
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

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 position;
		public Vector3 eulerAngles;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		/// <summary>
		/// Angles are added to eulerAngles with no wrap, so they grow past 360. Unity composes
		/// rotations and reports eulerAngles between 0 and 360.
		/// </summary>
		public void Rotate(float x, float y, float z)
		{
			eulerAngles += new Vector3(x, y, z);
		}
	}

	public class RectTransform : Transform
	{
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get { return Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.gameObject.tag == "MainCamera"); }
		}
	}

	public class BoxCollider : Component
	{
	}

	public class Renderer : Component
	{
		Material shared;

		public Material material
		{
			get { return shared = shared ?? new Material(); }
			set { shared = value; }
		}
	}

	public class Material : Object
	{
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

		public Color color
		{
			get { return GetColor("_Color"); }
			set { SetColor("_Color", value); }
		}

		public Color GetColor(string property)
		{
			Color c;
			colors.TryGetValue(property, out c);
			return c;
		}

		public void SetColor(string property, Color c)
		{
			colors[property] = c;
		}
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		/// <summary>
		/// This only logs the clip's name; no sound is played.
		/// </summary>
		public void PlayOneShot(AudioClip clip)
		{
			Debug.Log("PlayOneShot " + clip.name);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color(1, 1, 1); } }
		public static Color red { get { return new Color(1, 0, 0); } }
		public static Color clear { get { return new Color(0, 0, 0, 0); } }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float realtimeSinceStartup;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>
		/// NextDouble is always below 1, so max is never returned, while Unity's float Range
		/// includes max.
		/// </summary>
		public static float Range(float min, float max)
		{
			return min + (float)random.NextDouble() * (max - min);
		}
	}

	/// <summary>The pointer, as the host sets it.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool mouseHeld;

		/// <summary>
		/// The button argument is ignored: every button reads the one mouseHeld flag.
		/// </summary>
		public static bool GetMouseButton(int button)
		{
			return mouseHeld;
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			object value;
			return prefs.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			prefs[key] = value;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			object value;
			return prefs.TryGetValue(key, out value) && value is string ? (string)value : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			prefs[key] = value;
		}

		public static void DeleteAll()
		{
			prefs.Clear();
		}
	}

	public static class Resources
	{
		/// <summary>Loads path, with any extension, from the Resources folder beside the program; null when missing.</summary>
		public static Object Load(string path, Type type)
		{
			string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			string file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
			if (file == null)
				return null;
			// Any type but TextAsset comes back as a new empty instance with only its name set. A
			// Material loaded here gets no colours from the file.
			Object asset = (Object)Activator.CreateInstance(type);
			asset.name = Path.GetFileName(path);
			TextAsset text = asset as TextAsset;
			if (text != null)
				text.text = File.ReadAllText(file);
			return asset;
		}
	}

	public static class Application
	{
		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL " + url);
		}
	}

	/// <summary>Sign-in and the leaderboard service are not rebuilt: showing them is logged.</summary>
	public static class Social
	{
		public static void ShowLeaderboardUI()
		{
			Debug.Log("Leaderboards shown");
		}
	}

	/// <summary>Writes to the console and keeps the lines, which record what the engine was asked to do.</summary>
	public static class Debug
	{
		public static readonly List<string> lines = new List<string>();

		public static void Log(object message)
		{
			lines.Add(message.ToString());
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Log("Error: " + message);
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static string loadedScene;

		/// <summary>
		/// This only records the name and logs it. The scene's objects stay, where Unity would
		/// unload the current scene and load the named one.
		/// </summary>
		public static void LoadScene(string sceneName)
		{
			loadedScene = sceneName;
			Debug.Log("LoadScene " + sceneName);
		}
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		UnityAction calls;

		public void AddListener(UnityAction call)
		{
			calls += call;
		}

		public void Invoke()
		{
			calls?.Invoke();
		}
	}
}

namespace UnityEngine.UI
{
	using UnityEngine.Events;

	public class Text : Behaviour
	{
		public string text;
	}

	public class Image : Behaviour
	{
		public Color color = Color.white;
	}

	public class Button : Behaviour
	{
		public readonly UnityEvent onClick = new UnityEvent();
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : Behaviour
	{
		public static EventSystem current;
		/// <summary>Whether the pointer is over a UI object, as the host sets it.</summary>
		public bool pointerOverUI;

		/// <summary>
		/// current is set when the component is constructed, even if it is never enabled. In Unity,
		/// current follows the enabled EventSystems.
		/// </summary>
		public EventSystem()
		{
			current = this;
		}

		public bool IsPointerOverGameObject()
		{
			return pointerOverUI;
		}
	}
}
