// Stand-in for the Unity engine (namespaces UnityEngine and UnityEngine.UI), not Unity itself: only
// the types and members that this game's scripts and the stand-ins beside them use, and a frame loop
// (Engine) that runs them as the engine does. Nothing is rendered and no sound is played: what a
// player would see or hear is printed on standard output, a line each.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The frame loop and the scene registry; the Player registers the scenes and drives the frames.
	/// </summary>
	public static class Engine
	{
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static bool quit;
		internal static string pendingLevel;
		internal static int frame;
		internal static readonly List<Coroutine> routines = new List<Coroutine>();
		internal static readonly List<KeyValuePair<GameObject, float>> destroyAt = new List<KeyValuePair<GameObject, float>>();
		static readonly HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();

		/// <summary>
		/// Destroys what runs and builds the scene registered under that name; statics stay.
		/// </summary>
		public static void Load(string name)
		{
			foreach (GameObject go in objects.Where(o => o.transform.parent == null).ToList())
				go.DestroyNow();
			objects.Clear();
			routines.Clear();
			destroyAt.Clear();
			touching.Clear();
			Time.timeSinceLevelLoad = 0;
			Console.WriteLine("level " + name);
			Action build;
			// An unregistered name still clears the scene and then builds nothing, unlike Unity,
			// which logs an error and keeps the current scene.
			if (scenes.TryGetValue(name, out build))
				build();
			else
				Console.WriteLine("(scene " + name + " is not part of this code: it loads empty)");
		}

		public static void Frame()
		{
			frame++;
			List<MonoBehaviour> scripts = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour b in scripts)
				if (b.Running && !b.started) { b.started = true; b.Call("Start"); }
			// Any two overlapping live boxes collide here, with no Rigidbody needed, while Unity
			// sends OnCollisionEnter only when at least one of the two has a Rigidbody.
			Collide();
			foreach (MonoBehaviour b in scripts)
				if (b.Running && b.started) b.Call("Update");
			foreach (Coroutine r in routines.ToList())
				if (r.frame < frame && Time.time >= r.wakeAt) r.Step();
			GUI.drawn.Clear();
			foreach (MonoBehaviour b in scripts)
				if (b.Running && b.started) b.Call("OnGUI");
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;
			foreach (var d in destroyAt.Where(d => d.Value <= Time.time).ToList()) {
				destroyAt.Remove(d);
				d.Key.DestroyNow();
			}
			Input.EndFrame();
			if (pendingLevel != null) {
				string level = pendingLevel;
				pendingLevel = null;
				Load(level);
			}
		}

		/// <summary>
		/// Sends OnCollisionEnter to both objects when two live boxes begin to overlap.
		/// </summary>
		static void Collide()
		{
			List<BoxCollider> live = objects.SelectMany(o => o.components.OfType<BoxCollider>()).Where(c => c.Running).ToList();
			var now = new HashSet<(BoxCollider, BoxCollider)>();
			for (int i = 0; i < live.Count; i++)
				for (int j = i + 1; j < live.Count; j++)
					if (live[i].Overlaps(live[j]))
						now.Add((live[i], live[j]));
			foreach (var pair in now.Where(p => !touching.Contains(p)).ToList()) {
				pair.Item1.gameObject.SendMessage("OnCollisionEnter", new Collision { collider = pair.Item2 });
				pair.Item2.gameObject.SendMessage("OnCollisionEnter", new Collision { collider = pair.Item1 });
			}
			touching.Clear();
			touching.UnionWith(now);
		}
	}

	public class Object
	{
		string _name;
		public virtual string name { get { return _name; } set { _name = value; } }

		public static void Destroy(Object obj, float t = 0f)
		{
			// Only a GameObject can be destroyed here, because any other object fails the cast,
			// while Unity's Destroy also removes a single component or an asset.
			Engine.destroyAt.Add(new KeyValuePair<GameObject, float>((GameObject)obj, Time.time + t));
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Script fields are copied as they are, so a clone's references into the original
			// hierarchy still point at the originals, unlike Unity, which points them at the
			// matching copies.
			GameObject copy = ((GameObject)original).Clone(null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Behaviour b in copy.GetComponentsInChildren<Behaviour>())
				b.Wake();
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			// Activation runs Awake on scripts that have not woken but sends no OnEnable, unlike
			// Unity, which calls OnEnable each time a script starts running again.
			Change(() => active = value);
		}

		/// <summary>
		/// Runs a change of state, then OnDisable for what stopped running and Awake for what woke.
		/// </summary>
		void Change(Action change)
		{
			Behaviour[] all = GetComponentsInChildren<Behaviour>();
			List<Behaviour> was = all.Where(b => b.Running).ToList();
			change();
			foreach (Behaviour b in was)
				if (!b.Running) b.Call("OnDisable");
			foreach (Behaviour b in all)
				b.Wake();
		}

		internal void DestroyNow()
		{
			Change(() => {
				foreach (Transform t in GetComponentsInChildren<Transform>()) {
					t.gameObject.destroyed = true;
					Engine.objects.Remove(t.gameObject);
				}
			});
			transform.parent = null;
		}

		internal GameObject Clone(Transform parent)
		{
			GameObject copy = new GameObject(name) { tag = tag, layer = layer, active = active };
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			foreach (Component c in components.Where(c => c != transform)) {
				Component clone = c.Clone();
				copy.Attach(clone);
			}
			foreach (Transform child in transform.children.ToList())
				child.gameObject.Clone(copy.transform);
			return copy;
		}

		void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
		}

		/// <summary>
		/// True while AddComponent runs a component's constructor, where the engine allows no asset loading.
		/// </summary>
		internal static bool constructing;

		public T AddComponent<T>() where T : Component, new()
		{
			T c;
			constructing = true;
			try { c = new T(); } finally { constructing = false; }
			Attach(c);
			Behaviour b = c as Behaviour;
			if (b != null) b.Wake();
			return c;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }
		public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>().FirstOrDefault(); }
		public T[] GetComponentsInChildren<T>()
		{
			// Components on inactive children are included here, unlike Unity's overload without
			// includeInactive, which skips inactive objects.
			return components.OfType<T>().Concat(transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren<T>())).ToArray();
		}
		public T GetComponentInParent<T>()
		{
			T own = GetComponent<T>();
			return own != null || transform.parent == null ? own : transform.parent.gameObject.GetComponentInParent<T>();
		}

		public Animation animation { get { return GetComponent<Animation>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		/// <summary>
		/// Calls the method of that name on every script of an active object, with the argument if it takes one.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			// A method that no script defines is ignored silently here, while Unity's default
			// SendMessage logs an error when no receiver exists.
			if (!activeInHierarchy) return;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
				b.Call(methodName, value);
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
		public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		internal virtual Component Clone() { return (Component)MemberwiseClone(); }

		/// <summary>
		/// Invokes a script's own method by name, as the engine's messages do; an exception is
		/// logged and the frame goes on.
		/// </summary>
		internal void Call(string methodName, object value = null)
		{
			MethodInfo m;
			if (!methods.TryGetValue((GetType(), methodName), out m)) {
				for (Type t = GetType(); m == null && t != typeof(Component); t = t.BaseType)
					m = t.GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				methods[(GetType(), methodName)] = m;
			}
			if (m == null) return;
			try {
				m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
			} catch (TargetInvocationException e) {
				Console.Error.WriteLine("Exception in " + GetType().Name + "." + methodName + ": " + e.InnerException);
			}
		}
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
	}

	public class Transform : Component
	{
		Transform _parent;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion rotation;
		public Vector3 forward = Vector3.forward;

		public Transform parent {
			get { return _parent; }
			set {
				if (_parent != null) _parent.children.Remove(this);
				_parent = value;
				if (value != null) value.children.Add(this);
			}
		}

		/// <summary>
		/// A child's position follows its parent's (no parent rotation or scale).
		/// </summary>
		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public void LookAt(Transform target)
		{
			forward = (target.position - position).normalized;
		}
	}

	public class Behaviour : Component
	{
		bool _enabled = true;
		bool awoken;
		internal bool started;

		public bool enabled {
			get { return _enabled; }
			set {
				bool was = Running;
				_enabled = value;
				// Re-enabling sends nothing here, while Unity calls OnEnable.
				if (was && !Running) Call("OnDisable");
			}
		}

		internal bool Running { get { return _enabled && gameObject.activeInHierarchy; } }

		internal void Wake()
		{
			if (awoken || !gameObject.activeInHierarchy) return;
			awoken = true;
			Call("Awake");
		}

		internal override Component Clone()
		{
			Behaviour b = (Behaviour)base.Clone();
			b.awoken = b.started = false;
			return b;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine r = new Coroutine { owner = this, routine = routine };
			Engine.routines.Add(r);
			r.Step();
			return r;
		}

		/// <summary>
		/// Stops only coroutines started by name, and the scripts start none by name.
		/// </summary>
		public void StopCoroutine(string methodName) { }
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal int frame;
		internal float wakeAt;

		/// <summary>
		/// Runs to the next yield; a coroutine ends with its object's deactivation or destruction.
		/// </summary>
		internal void Step()
		{
			frame = Engine.frame;
			if (!owner.gameObject.activeInHierarchy || !routine.MoveNext()) {
				Engine.routines.Remove(this);
				return;
			}
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			wakeAt = Time.time + (wait == null ? 0 : wait.seconds);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute { }

	public static class Time
	{
		public static float timeScale = 1f;
		public static float time;
		public static float timeSinceLevelLoad;
		/// <summary>
		/// Each frame lasts a fixed 1/30 second times timeScale, so 30 frames make one second,
		/// while Unity measures the real time between frames.
		/// </summary>
		public static float deltaTime { get { return timeScale / 30f; } }
	}

	public static class Application
	{
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }
		public static void OpenURL(string url) { Console.WriteLine("url " + url); }

		public static void Quit()
		{
			foreach (GameObject go in Engine.objects.ToList())
				go.SendMessage("OnApplicationQuit");
			Console.WriteLine("quit");
			Engine.quit = true;
		}
	}

	public enum RuntimePlatform { LinuxPlayer, Android, IPhonePlayer }
	public enum ScreenOrientation { LandscapeLeft }
	public enum KeyCode { Escape }
	public enum TouchPhase { Began, Moved, Ended, Canceled }
	public enum QueueMode { CompleteOthers, PlayNow }

	public static class Screen
	{
		/// <summary>
		/// These values hold until the Player sets the size, while Unity reports the real screen.
		/// </summary>
		public static int width = 800;
		public static int height = 480;
		public static ScreenOrientation orientation;
	}

	/// <summary>
	/// Input as set from outside for each frame; the edges (down, up) are against the last frame.
	/// </summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool mouseHeld;
		public static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();
		public static readonly List<Touch> touches = new List<Touch>();
		static bool mouseWas;
		static readonly HashSet<KeyCode> keysWere = new HashSet<KeyCode>();

		/// <summary>
		/// The button number is ignored, so all buttons read the same held flag.
		/// </summary>
		public static bool GetMouseButton(int button) { return mouseHeld; }
		public static bool GetMouseButtonDown(int button) { return mouseHeld && !mouseWas; }
		public static bool GetMouseButtonUp(int button) { return !mouseHeld && mouseWas; }
		public static bool GetKeyUp(KeyCode key) { return !keysHeld.Contains(key) && keysWere.Contains(key); }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }

		internal static void EndFrame()
		{
			mouseWas = mouseHeld;
			keysWere.Clear();
			keysWere.UnionWith(keysHeld);
		}
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
		public int fingerId;
	}

	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		public static readonly SortedDictionary<string, object> saved = new SortedDictionary<string, object>(StringComparer.Ordinal);
		public static int GetInt(string key) { object v; return saved.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static void SetInt(string key, int value) { saved[key] = value; }
		public static void SetString(string key, string value) { saved[key] = value; }
		public static void DeleteAll() { saved.Clear(); }
		/// <summary>
		/// Nothing is written to disk, so prefs last only for the run, unlike Unity's Save.
		/// </summary>
		public static void Save() { }
	}

	public static class Resources
	{
		/// <summary>
		/// Reads a PNG's width and height from Resources/PATH.png beside the build; null if it is missing.
		/// </summary>
		public static Object Load(string path, Type type)
		{
			if (GameObject.constructing) throw new InvalidOperationException("Load is not allowed in a MonoBehaviour constructor; call it in Awake or Start");
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
			if (!File.Exists(file)) return null;
			byte[] png = File.ReadAllBytes(file);
			Func<int, int> word = i => png[i] << 24 | png[i + 1] << 16 | png[i + 2] << 8 | png[i + 3];
			return new Texture2D { name = path, width = word(16), height = word(20) };
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
		/// <summary>
		/// Draws nothing here, while Unity draws the line in the scene view.
		/// </summary>
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();
		public static int Range(int min, int max) { return generator.Next(min, max); }
		/// <summary>
		/// Max is never returned here because NextDouble stays below 1, while Unity's float Range
		/// can return it.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)generator.NextDouble() * (max - min); }
	}

	public static class GUI
	{
		public static int depth;
		/// <summary>
		/// What OnGUI drew this frame, in order.
		/// </summary>
		public static readonly List<Rect> drawn = new List<Rect>();
		public static void DrawTexture(Rect position, Texture image) { drawn.Add(position); }
	}

	public static class LayerMask
	{
		static readonly Dictionary<string, int> layers = new Dictionary<string, int>();
		public static int NameToLayer(string name)
		{
			int layer;
			if (!layers.TryGetValue(name, out layer))
				layers[name] = layer = 8 + layers.Count;
			return layer;
		}
	}

	public static class Physics
	{
		/// <summary>
		/// The nearest live box that the ray meets.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit { distance = float.MaxValue };
			foreach (BoxCollider box in Engine.objects.SelectMany(o => o.components.OfType<BoxCollider>()).Where(c => c.Running)) {
				float distance;
				if (box.Hit(ray, out distance) && distance < hitInfo.distance)
					hitInfo = new RaycastHit { collider = box, distance = distance };
			}
			return hitInfo.collider != null;
		}

		public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask)
		{
			return Engine.objects.Where(o => (layerMask & 1 << o.layer) != 0)
				.SelectMany(o => o.components.OfType<BoxCollider>())
				.Where(c => c.Running && Vector3.Distance(c.Closest(position), position) <= radius).ToArray();
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		internal float distance;
	}

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public class Collider : Behaviour { }

	/// <summary>
	/// An axis-aligned box: the object's position and scale, the collider's center and size.
	/// </summary>
	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;

		Vector3 Min { get { return transform.position + Vector3.Scale(center, transform.localScale) - Half; } }
		Vector3 Max { get { return transform.position + Vector3.Scale(center, transform.localScale) + Half; } }
		Vector3 Half { get { Vector3 s = Vector3.Scale(size, transform.localScale) / 2; return new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)); } }

		internal bool Overlaps(BoxCollider box)
		{
			Vector3 a = Min, b = Max, c = box.Min, d = box.Max;
			return a.x < d.x && c.x < b.x && a.y < d.y && c.y < b.y && a.z < d.z && c.z < b.z;
		}

		internal Vector3 Closest(Vector3 p)
		{
			Vector3 a = Min, b = Max;
			return new Vector3(Math.Clamp(p.x, a.x, b.x), Math.Clamp(p.y, a.y, b.y), Math.Clamp(p.z, a.z, b.z));
		}

		internal bool Hit(Ray ray, out float distance)
		{
			// Because near starts at 0, a ray that starts inside a box hits it at distance 0,
			// while Unity's Raycast skips colliders that contain the ray's origin.
			float near = 0, far = float.MaxValue;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, dir = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { Min.x, Min.y, Min.z }, hi = { Max.x, Max.y, Max.z };
			for (int i = 0; i < 3; i++) {
				if (Math.Abs(dir[i]) < 1e-6f) {
					if (o[i] < lo[i] || o[i] > hi[i]) { distance = 0; return false; }
					continue;
				}
				float t1 = (lo[i] - o[i]) / dir[i], t2 = (hi[i] - o[i]) / dir[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			distance = near;
			return near <= far;
		}
	}

	/// <summary>
	/// Orthographic, looking along +z: orthographicSize world units from the screen's middle to its top.
	/// </summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main {
			get { return Engine.objects.Where(o => o.tag == "MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.Running); }
		}

		float UnitsPerPixel { get { return orthographicSize * 2 / Screen.height; } }

		public Ray ScreenPointToRay(Vector3 position)
		{
			// Every camera here is orthographic and casts its rays along +z, while a Unity camera
			// is perspective by default and aims by its rotation.
			Vector3 origin = transform.position + new Vector3(position.x - Screen.width / 2f, position.y - Screen.height / 2f, 0) * UnitsPerPixel;
			return new Ray(origin, Vector3.forward);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 d = position - transform.position;
			return new Vector3(d.x / UnitsPerPixel + Screen.width / 2f, d.y / UnitsPerPixel + Screen.height / 2f, d.z);
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public void PlayOneShot(AudioClip clip, float volumeScale = 1f)
		{
			if (enabled) Console.WriteLine("sound " + clip.name);
		}
	}

	public class Animation : Behaviour
	{
		/// <summary>
		/// The clip played last, or null.
		/// </summary>
		public string played;
		/// <summary>
		/// Play only records the name and returns nothing, while Unity's Play starts the clip and
		/// returns whether it exists.
		/// </summary>
		public void Play(string animation) { played = animation; }
		/// <summary>
		/// A CompleteOthers request is dropped here, while Unity queues the clip to play after the
		/// current ones.
		/// </summary>
		public void PlayQueued(string animation, QueueMode queue) { if (queue == QueueMode.PlayNow) played = animation; }
		public void Stop() { }
	}

	public class Renderer : Behaviour { }
	public class SpriteRenderer : Renderer { }

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class AudioClip : Object { }
	public class AnimationClip : Object { }
	public class Sprite : Object { }
	public class Texture : Object { public int width, height; }
	public class Texture2D : Texture { }

	/// <summary>
	/// This struct holds no data, so nothing here ever turns, and boxes and cameras stay on the
	/// world axes.
	/// </summary>
	public struct Quaternion { }

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color magenta { get { return new Color(1, 0, 1, 1); } }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
		public Vector3 GetPoint(float distance) { return origin + direction * distance; }
	}

	public struct Plane
	{
		Vector3 normal;
		float distance;

		public void SetNormalAndPosition(Vector3 inNormal, Vector3 inPoint)
		{
			normal = inNormal.normalized;
			distance = -Vector3.Dot(normal, inPoint);
		}

		public bool Raycast(Ray ray, out float enter)
		{
			float along = Vector3.Dot(ray.direction, normal);
			enter = Math.Abs(along) < 1e-6f ? 0 : (-Vector3.Dot(ray.origin, normal) - distance) / along;
			return enter > 0;
		}
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 down { get { return new Vector3(0, -1, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this / m : zero; } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

		public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
		public static Vector3 ClampMagnitude(Vector3 vector, float maxLength) { return vector.magnitude > maxLength ? vector.normalized * maxLength : vector; }

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 d = target - current;
			return d.magnitude <= maxDistanceDelta ? target : current + d.normalized * maxDistanceDelta;
		}

		public override string ToString() { return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", x, y, z); }
	}
}

namespace UnityEngine.UI
{
	public class Button : Behaviour
	{
		/// <summary>
		/// The button does not check interactable before onClick runs, while a Unity Button ignores
		/// clicks when it is not interactable.
		/// </summary>
		public bool interactable = true;
		/// <summary>
		/// The listeners wired in the scene.
		/// </summary>
		public Action onClick;
	}

	public class Image : Behaviour { }
}
