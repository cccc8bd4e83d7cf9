// Stand-in for the part of the Unity engine (UnityEngine) that the game's scripts call. It renders nothing:
// GUI records what each frame draws, and PlayerLoop runs the levels' scripts frame by frame as the engine does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Font : Object
	{
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public GUITexture guiTexture
		{
			get { return gameObject.GetComponent<GUITexture>(); }
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message)
		{
			Debug.Log(message);
		}

		public void StartCoroutine(IEnumerator routine)
		{
			while (routine.MoveNext())
			{
			}
		}
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;

		public bool HitTest(Vector2 screenPosition)
		{
			return pixelInset.Contains(screenPosition);
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			PlayerLoop.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.name = name;
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T GetComponentInChildren<T>()
		{
			return GetComponent<T>();
		}

		public static GameObject Find(string name)
		{
			return PlayerLoop.objects.Find(o => o.name == name);
		}
	}

	// The engine's loop: a level is a name with what it creates; a frame calls Start once on each new
	// script, then Update on each, then OnGUI on each, and a level load takes effect at the frame's end.
	public static class PlayerLoop
	{
		public static Dictionary<string, Action> levels = new Dictionary<string, Action>();
		internal static List<GameObject> objects = new List<GameObject>();
		internal static string pendingLevel;

		// Runs one frame; true when a level was loaded at its end.
		public static bool Frame()
		{
			MonoBehaviour[] scripts = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray();
			foreach (MonoBehaviour script in scripts.Where(s => !s.started))
			{
				script.started = true;
				Call(script, "Start");
			}
			foreach (MonoBehaviour script in scripts)
			{
				Call(script, "Update");
			}
			for (int pass = GUI.click == null ? 1 : 0; pass < 2; pass++)
			{
				// as in the engine, a click gets its own OnGUI pass before the one that repaints
				GUI.drawn.Clear();
				foreach (MonoBehaviour script in scripts)
				{
					Call(script, "OnGUI");
				}
				GUI.click = null;
			}
			Input.keyDown = KeyCode.None;
			Input.touches = new Touch[0];
			if (pendingLevel == null)
			{
				return false;
			}
			Load(pendingLevel);
			return true;
		}

		// The level's objects replace the old level's at once: at the end of a frame, or when a test starts at a level.
		public static void Load(string level)
		{
			objects.Clear();
			Application.loadedLevelName = level;
			pendingLevel = null;
			levels[level]();
		}

		private static void Call(MonoBehaviour script, string method)
		{
			MethodInfo info = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if (info != null)
			{
				info.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
		}
	}

	public static class Application
	{
		public static string loadedLevelName;
		public static bool isQuitting;

		public static void LoadLevel(string name)
		{
			if (!PlayerLoop.levels.ContainsKey(name))
			{
				Debug.LogError("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			PlayerLoop.pendingLevel = name;
		}

		public static void Quit()
		{
			isQuitting = true;
		}

		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL " + url);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("Error: " + message);
		}
	}

	public static class PlayerPrefs
	{
		private static Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key)
		{
			return prefs.TryGetValue(key, out object value) && value is int ? (int)value : 0;
		}

		public static float GetFloat(string key)
		{
			return prefs.TryGetValue(key, out object value) && value is float ? (float)value : 0f;
		}

		public static string GetString(string key)
		{
			return prefs.TryGetValue(key, out object value) && value is string ? (string)value : string.Empty;
		}

		public static void SetInt(string key, int value)
		{
			prefs[key] = value;
		}

		public static void SetFloat(string key, float value)
		{
			prefs[key] = value;
		}

		public static void SetString(string key, string value)
		{
			prefs[key] = value;
		}

		public static bool HasKey(string key)
		{
			return prefs.ContainsKey(key);
		}

		public static void DeleteAll()
		{
			prefs.Clear();
		}

		// The phone's storage: a line a key, "type<tab>key<tab>value".
		public static void Load(string path)
		{
			if (!File.Exists(path))
			{
				return;
			}
			foreach (string[] line in File.ReadAllLines(path).Select(l => l.Split('\t', 3)))
			{
				if (line[0] == "int")
				{
					SetInt(line[1], int.Parse(line[2], CultureInfo.InvariantCulture));
				}
				else if (line[0] == "float")
				{
					SetFloat(line[1], float.Parse(line[2], CultureInfo.InvariantCulture));
				}
				else
				{
					SetString(line[1], line[2]);
				}
			}
		}

		public static void Save(string path)
		{
			File.WriteAllLines(path, prefs.Select(p => (p.Value is int ? "int" : p.Value is float ? "float" : "string") + "\t" + p.Key + "\t" + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public Vector2 center
		{
			get { return new Vector2(x + width / 2, y + height / 2); }
		}

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.#}, {1:0.#}, {2:0.#}, {3:0.#})", x, y, width, height);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white
		{
			get { return new Color(1, 1, 1, 1); }
		}

		public static Color yellow
		{
			get { return new Color(1, 0.92f, 0.016f, 1); }
		}
	}

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

	public enum KeyCode { None, Escape }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public class RectOffset
	{
		public int left, right, top, bottom;
	}

	public class GUIStyleState
	{
		public Color textColor;
		public Texture2D background;
	}

	public class GUIStyle
	{
		public int fontSize;
		public TextAnchor alignment;
		public FontStyle fontStyle;
		public Font font;
		public bool wordWrap;
		public GUIStyleState normal = new GUIStyleState();
		public RectOffset padding = new RectOffset();
	}

	// The renderer's stand-in: it records each element that a frame draws, and a click given for the
	// frame makes the first Button that holds the point return true.
	public static class GUI
	{
		public struct Element
		{
			public string kind;
			public Rect rect;
			public string text;

			public override string ToString()
			{
				return kind + " " + rect + " " + text;
			}
		}

		public static List<Element> drawn = new List<Element>();
		public static Vector2? click;

		private static void Draw(string kind, Rect position, string text)
		{
			drawn.Add(new Element { kind = kind, rect = position, text = text });
		}

		private static string NameOf(Texture image)
		{
			return image == null ? string.Empty : image.name;
		}

		public static bool Button(Rect position, string text)
		{
			return Button(position, text, null);
		}

		public static bool Button(Rect position, Texture image)
		{
			return Button(position, NameOf(image), null);
		}

		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			return Button(position, NameOf(image), style);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Draw("Button", position, text);
			if (click == null || !position.Contains(click.Value))
			{
				return false;
			}
			click = null;
			return true;
		}

		public static void Label(Rect position, string text)
		{
			Draw("Label", position, text);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Draw("Label", position, text);
		}

		public static void Box(Rect position, string text)
		{
			Draw("Box", position, text);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Draw("DrawTexture", position, NameOf(image));
		}
	}

	public static class Input
	{
		public static KeyCode keyDown;
		public static Touch[] touches = new Touch[0];

		public static int touchCount
		{
			get { return touches.Length; }
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return key == keyDown;
		}
	}

	public static class Screen
	{
		public static int width;
		public static int height;
	}

	public static class Time
	{
		public static float deltaTime = 0.02f;
	}

	public class Random
	{
		private static System.Random generator = new System.Random();

		public static float Range(float min, float max)
		{
			return min + (float)generator.NextDouble() * (max - min);
		}

		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}
	}

	public static class Resources
	{
		// Resources/<path>.png in the build's output is a texture, .ttf a font; null where there is none.
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			if (File.Exists(file + ".png"))
			{
				return new Texture2D { name = Path.GetFileName(path) };
			}
			if (File.Exists(file + ".ttf"))
			{
				return new Font { name = Path.GetFileName(path) };
			}
			return null;
		}
	}

	public class WWWForm
	{
		internal List<string> fields = new List<string>();

		public void AddField(string fieldName, string value)
		{
			fields.Add(fieldName);
		}
	}

	// The game's server (worldcupsoccer.example) is not part of this project: no network is reached; the
	// request is logged as the server would receive it, and it completes with no error and an empty text.
	public class WWW
	{
		public string error;
		public string text = string.Empty;

		public WWW(string url, WWWForm form)
		{
			Debug.Log("WWW POST " + url + " fields: " + string.Join(",", form.fields));
		}

		public static string EscapeURL(string s)
		{
			return WebUtility.UrlEncode(s);
		}
	}
}
