// Stand-in for the Unity engine (its version 4 API), not the engine: the types and members that the scripts
// in src/ call, with a plain frame loop, box collisions and input that the example player drives (Engine).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public float sqrMagnitude => x * x + y * y;
		public void Normalize()
		{
			float m = (float)Math.Sqrt(sqrMagnitude);
			if (m > 0) { x /= m; y /= m; }
		}
		public static Vector2 operator -(Vector2 v) => new Vector2(-v.x, -v.y);
		public static Vector2 operator *(Vector2 v, float f) => new Vector2(v.x * f, v.y * f);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 left => new Vector3(-1, 0, 0);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 v) => new Vector3(-v.x, -v.y, -v.z);
		public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => new Vector3(Mathf.Lerp(a.x, b.x, t), Mathf.Lerp(a.y, b.y, t), Mathf.Lerp(a.z, b.z, t));
		public override string ToString() => $"({x:0.###}, {y:0.###}, {z:0.###})";
	}

	// Carries Euler angles only.
	public struct Quaternion
	{
		public Vector3 eulerAngles;
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color red => new Color(1, 0, 0, 1);
		public static Color white => new Color(1, 1, 1, 1);
		public static Color black => new Color(0, 0, 0, 1);
		public override string ToString() => $"({r:0.##}, {g:0.##}, {b:0.##}, {a:0.##})";
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
		public override string ToString() => $"({x:0.#}, {y:0.#}, {width:0.#}, {height:0.#})";
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
	}

	public static class Random
	{
		static readonly System.Random draw = new System.Random();
		public static int Range(int min, int max) => draw.Next(min, max);
		/// <summary>
		/// Excludes max, since NextDouble is below 1, unlike Unity's float Range, which can return
		/// max.
		/// </summary>
		public static float Range(float min, float max) => min + (float)draw.NextDouble() * (max - min);
	}

	public static class Time
	{
		public static float deltaTime, time, timeScale = 1;
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 600 by 1024, unlike Unity, which reports the real screen or window size.
		/// </summary>
		public static int width => 600;
		public static int height => 1024;
		public static int sleepTimeout;
	}

	public enum KeyCode { Escape }

	// Reads what the example sets; a key given goes down on the next frame and is held for 5 frames (0.1 s),
	// as a tap on a real key is.
	public static class Input
	{
		public static Vector3 acceleration;
		public static float axis;
		public static Dictionary<string, int> keys = new Dictionary<string, int>();
		public static void Press(string name) { keys[name] = Engine.frame + 1; }
		/// <summary>
		/// Returns the set value at once, unlike Unity's Horizontal axis, which with keyboard input
		/// eases toward the pressed value.
		/// </summary>
		public static float GetAxis(string name) => name == "Horizontal" ? axis : 0;
		public static bool GetKey(KeyCode key) => keys.TryGetValue(key.ToString().ToLower(), out int f) && f <= Engine.frame && Engine.frame < f + 5;
		public static bool GetKeyDown(KeyCode key) => GetKeyDown(key.ToString().ToLower());
		public static bool GetKeyDown(string name) => keys.TryGetValue(name, out int f) && f == Engine.frame;
	}

	public static class Application
	{
		public static void LoadLevel(int level) { Engine.pending = level; }
		/// <summary>
		/// Only prints and records the URL, unlike Unity, which opens it in the browser.
		/// </summary>
		public static void OpenURL(string url)
		{
			Console.WriteLine("open: " + url);
			Engine.urls.Add(url);
		}
		/// <summary>
		/// Only sets Engine.quit, which the example's loop checks, unlike Unity, which closes the
		/// player.
		/// </summary>
		public static void Quit() { Engine.quit = true; }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Held in memory for the process only, unlike Unity, which keeps them on disk between
		/// runs.
		/// </summary>
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		public static int GetInt(string key) => values.TryGetValue(key, out int v) ? v : 0;
		public static void SetInt(string key, int value) { values[key] = value; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class Physics
	{
		public static void IgnoreCollision(Collider a, Collider b) { Engine.ignored.Add((a, b)); }
	}

	public class Object
	{
		public virtual string name { get; set; }

		// A copy of the original's object, each component with its field values, added to the level.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = original as GameObject ?? ((Component)original).gameObject;
			// The copy keeps the source's name, unlike Unity, which adds "(Clone)"; the tests find
			// copies such as star and life by their plain names.
			var copy = new GameObject(source.name);
			foreach (var c in source.components)
			{
				if (c is Transform t)
				{
					copy.transform.localScale = t.localScale;
					continue;
				}
				var k = (Component)c.MemberwiseClone();
				k.gameObject = copy;
				k.started = false;
				if (k is Renderer r)
					r.material = new Material { color = r.material.color, mainTexture = r.material.mainTexture };
				copy.components.Add(k);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return original is GameObject ? copy : copy.GetComponent(original.GetType());
		}

		// Removed at the end of the frame, or once t seconds have passed; the earliest request counts.
		public static void Destroy(Object obj, float t = 0)
		{
			if (obj == null)
				return;
			float at = Time.time + t;
			if (!Engine.destroys.TryGetValue(obj, out float old) || at < old)
				Engine.destroys[obj] = at;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		public Transform transform;

		// Joins the loaded level; the example takes a prefab out of it.
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			foreach (var f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
				if (f.FieldType == typeof(GUIStyle) && f.GetValue(c) == null)
					f.SetValue(c, new GUIStyle());
			components.Add(c);
			return c;
		}

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		public static GameObject Find(string name) => Engine.scene.Find(g => g.name == name);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool started;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => GetComponent(typeof(Rigidbody)) as Rigidbody;
		public Camera camera => GetComponent(typeof(Camera)) as Camera;
		public Renderer renderer => GetComponent(typeof(Renderer)) as Renderer;
		public Collider collider => GetComponent(typeof(Collider)) as Collider;
		public GUITexture guiTexture => GetComponent(typeof(GUITexture)) as GUITexture;
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour { }

	public class Transform : Component
	{
		public Vector3 position, localScale = new Vector3(1, 1, 1);
		public Quaternion rotation;
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation.eulerAngles = value; }

		// Moves in the object's own axes: turned about z, then x, then y.
		public void Translate(Vector3 v)
		{
			Turn(ref v.x, ref v.y, eulerAngles.z);
			Turn(ref v.y, ref v.z, eulerAngles.x);
			Turn(ref v.z, ref v.x, eulerAngles.y);
			position = position + v;
		}
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }

		static void Turn(ref float a, ref float b, float degrees)
		{
			double r = degrees * Math.PI / 180, c = Math.Cos(r), s = Math.Sin(r);
			float turned = (float)(a * c - b * s);
			b = (float)(a * s + b * c);
			a = turned;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		// Mass 1, over one 0.02 s step.
		public void AddForce(float x, float y, float z) { velocity = velocity + new Vector3(x, y, z) * 0.02f; }
	}

	// A box of size (world units) around its object's position.
	public class Collider : Component
	{
		public Vector2 size = new Vector2(1, 1);
	}

	public class Collision
	{
		public Transform transform;
		public Collider collider;
	}

	public class Camera : Behaviour
	{
		public float aspect;

		/// <summary>
		/// Returns the Camera of the first object in scene order that has one, unlike Unity, which
		/// looks for an enabled camera tagged MainCamera.
		/// </summary>
		public static Camera main
		{
			get
			{
				foreach (var g in Engine.scene)
					if (g.GetComponent<Camera>() is Camera c)
						return c;
				return null;
			}
		}

		// Orthographic, 5 units high each side of the camera.
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			float scale = Screen.height / 10f;
			return new Vector3(Screen.width / 2f + (p.x - c.x) * scale, Screen.height / 2f + (p.y - c.y) * scale, p.z - c.z);
		}
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class Material
	{
		public Color color = Color.white;
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI
	{
		// The frame's tap goes to the first button whose rect holds it.
		public static bool Button(Rect rect, Texture image, GUIStyle style) => Button(rect, image);

		public static bool Button(Rect rect, Texture image)
		{
			Engine.drawn.Add(("button " + image?.name, rect));
			if (Engine.tap is Vector2 p && rect.Contains(p))
			{
				Engine.tap = null;
				return true;
			}
			return false;
		}

		public static void Label(Rect rect, string text, GUIStyle style) { Engine.drawn.Add(("label " + text, rect)); }
	}

	// The engine's part that the example player drives: the level, its frames and the player's tap.
	public static class Engine
	{
		public static List<GameObject> scene = new List<GameObject>();
		public static Dictionary<int, Action> levels = new Dictionary<int, Action>();
		public static int level, pending = -1, frame;
		public static Vector2? tap;
		public static List<(string what, Rect rect)> drawn = new List<(string, Rect)>();
		public static List<string> urls = new List<string>();
		public static bool quit;
		internal static Dictionary<Object, float> destroys = new Dictionary<Object, float>();
		internal static HashSet<(Collider, Collider)> ignored = new HashSet<(Collider, Collider)>(), touching = new HashSet<(Collider, Collider)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		// Statics and Time.timeScale stay, as in the engine.
		public static void Load(int n)
		{
			scene.Clear();
			destroys.Clear();
			ignored.Clear();
			touching.Clear();
			level = n;
			pending = -1;
			levels[n]();
		}

		public static void Frame()
		{
			frame++;
			Time.deltaTime = 0.02f * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (var c in Live())
				if (!c.started)
				{
					c.started = true;
					Call(c, "Start");
				}
			if (Time.timeScale > 0)
			{
				// One fixed step of 0.02 s a frame while timeScale is above 0, unlike Unity, which
				// runs as many fixed steps as the scaled time since the last one needs, possibly
				// none or several.
				Send("FixedUpdate");
				Step();
			}
			Send("Update");
			drawn.Clear();
			// Sent once a frame, unlike Unity, which calls OnGUI several times a frame, once per
			// GUI event.
			Send("OnGUI");
			tap = null;
			foreach (var d in new List<KeyValuePair<Object, float>>(destroys))
				if (d.Value <= Time.time)
				{
					destroys.Remove(d.Key);
					if (d.Key is GameObject g)
						scene.Remove(g);
					else if (d.Key is Component c)
						c.gameObject.components.Remove(c);
				}
			if (pending >= 0)
				Load(pending);
		}

		static List<Component> Live()
		{
			var all = new List<Component>();
			foreach (var g in scene)
				all.AddRange(g.components);
			return all;
		}

		static void Send(string message)
		{
			foreach (var g in scene.ToArray())
				SendTo(g, message);
		}

		public static void SendTo(GameObject g, string message, params object[] args)
		{
			foreach (var c in g.components.ToArray())
				if (c.started)
					Call(c, message, args);
		}

		// By the exact name, as the engine finds them; a script's exception is printed and the frame goes on.
		static void Call(Component c, string message, params object[] args)
		{
			var key = (c.GetType(), message);
			if (!methods.TryGetValue(key, out var m))
				methods[key] = m = key.Item1.GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (m == null)
				return;
			try
			{
				m.Invoke(c, m.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine(c.GetType().Name + "." + message + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}

		// Bodies move by their velocity, with no gravity and no response; boxes that start to overlap get
		// OnCollisionEnter, each with the other.
		static void Step()
		{
			var boxes = new List<Collider>();
			foreach (var g in scene)
			{
				if (g.GetComponent<Rigidbody>() is Rigidbody b)
					g.transform.position = g.transform.position + b.velocity * 0.02f;
				if (g.GetComponent<Collider>() is Collider c)
					boxes.Add(c);
			}
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
				{
					Collider a = boxes[i], b = boxes[j];
					Vector3 p = a.transform.position, q = b.transform.position;
					if (Math.Abs(p.x - q.x) * 2 < a.size.x + b.size.x && Math.Abs(p.y - q.y) * 2 < a.size.y + b.size.y)
						now.Add((a, b));
				}
			foreach (var (a, b) in now)
				if (!touching.Contains((a, b)) && !ignored.Contains((a, b)) && !ignored.Contains((b, a)))
				{
					SendTo(a.gameObject, "OnCollisionEnter", new Collision { transform = b.transform, collider = b });
					SendTo(b.gameObject, "OnCollisionEnter", new Collision { transform = a.transform, collider = a });
				}
			touching = now;
		}
	}
}
