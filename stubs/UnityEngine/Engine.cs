// Stand-in for the engine's player loop (UnityEngine): not part of the engine's API, but the plain
// loop that runs the scripts, and the handle a host (the example, the tests) drives it by. The host
// says what each scene holds, steps frames with a time step, sets input, clicks or types at a
// screen point and reads what OnGUI drew.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		// What each scene name holds: a function that builds its objects. Names match without regard
		// to case, as the engine's do.
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);
		// What the last OnGUI pass drew, in drawing order.
		public static List<GUIEntry> Drawn { get { return GUI.drawn; } }
		// What the scripts asked of the device, kept for the host to show.
		public static readonly List<string> OpenedURLs = new List<string>();
		public static readonly List<string> Movies = new List<string>();
		public static readonly List<string> DrawnMeshes = new List<string>();
		public static bool QuitRequested;
		// Exceptions thrown by the scripts: the engine logs them and goes on.
		public static readonly List<Exception> Exceptions = new List<Exception>();

		static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<Behaviour> pending = new List<Behaviour>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<Invocation> invocations = new List<Invocation>();
		static readonly List<KeyValuePair<Object, double>> toDestroy = new List<KeyValuePair<Object, double>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static int building;
		static bool makingPrefab;
		static string levelToLoad;
		static double fixedClock;
		internal static int frameCount;

		class Routine
		{
			public MonoBehaviour owner;
			public Stack<IEnumerator> stack = new Stack<IEnumerator>();
			public Func<bool> ready;
			public Coroutine handle = new Coroutine();
		}

		class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public double due;
			public float repeat;
			public bool cancelled;
		}

		// Empties the scene and every record, for a fresh start.
		public static void Reset()
		{
			foreach (GameObject g in scene.ToList()) DestroyNow(g);
			scene.Clear(); pending.Clear(); routines.Clear(); invocations.Clear(); toDestroy.Clear();
			Scenes.Clear(); OpenedURLs.Clear(); Movies.Clear(); DrawnMeshes.Clear(); Exceptions.Clear();
			QuitRequested = false; levelToLoad = null; fixedClock = 0; frameCount = 0;
			Time.Reset(); Input.Reset(); PlayerPrefs.DeleteAll(); GUI.Reset(); Physics.Reset();
			Application.loadedLevelName = "";
		}

		// A prefab: an object held as an asset, outside the scene, for Instantiate to copy.
		public static GameObject NewPrefab(string name)
		{
			makingPrefab = true;
			try { return new GameObject(name); } finally { makingPrefab = false; }
		}

		// Loads a scene at once (the host's start); the scripts' LoadLevel waits for the frame's end.
		public static void LoadLevel(string name)
		{
			foreach (GameObject g in scene.ToList()) DestroyNow(g);
			routines.Clear(); invocations.Clear(); toDestroy.Clear(); Physics.Reset();
			Action build;
			string found = Scenes.Keys.FirstOrDefault(k => string.Equals(k, name, StringComparison.OrdinalIgnoreCase));
			Application.loadedLevelName = found ?? name;
			if (found == null) Debug.Log("Level '" + name + "' is not in the host's scene list: it loads empty.");
			building++;
			try { if (Scenes.TryGetValue(name, out build)) build(); }
			finally { building--; }
			Flush(pending.ToList());
		}

		internal static void RequestLevel(string name) { levelToLoad = name; }

		// Steps frames until the given number of seconds of game time has passed.
		public static void Run(float seconds, float deltaTime = 0.02f)
		{
			for (float t = 0; t < seconds - 1e-4f; t += deltaTime) Step(deltaTime);
		}

		// One frame of the player loop.
		public static void Step(float deltaTime = 0.02f)
		{
			Flush(pending.ToList());
			frameCount++;
			Time.Advance(deltaTime);
			foreach (Behaviour b in Live())
				if (!b.started && b.awoken && b.enabled)
				{
					b.started = true;
					Call(b, "Start");
				}
			fixedClock += deltaTime * Time.timeScale;
			for (int n = 0; n < 10 && Time.fixedDeltaTime > 0 && fixedClock >= Time.fixedDeltaTime - 1e-6; n++)
			{
				fixedClock -= Time.fixedDeltaTime;
				Time.InFixedStep(true);
				foreach (Behaviour b in Live()) if (b.started && b.enabled) Call(b, "FixedUpdate");
				Physics.Step(Time.fixedDeltaTime);
				Time.InFixedStep(false);
			}
			// No LateUpdate pass follows this one, whereas Unity's loop calls LateUpdate on each
			// enabled behaviour after Update.
			foreach (Behaviour b in Live()) if (b.started && b.enabled) Call(b, "Update");
			RunInvocations();
			foreach (Routine r in routines.ToList())
			{
				if (!routines.Contains(r)) continue;
				if (!r.owner || !r.owner.gameObject.activeInHierarchy) { End(r); continue; }
				if (r.ready()) Advance(r);
			}
			GUI.BeginPass();
			// OnGUI runs once per frame here, as a single drawing pass; Unity calls it several
			// times a frame, once for each GUI event such as layout, repaint and input.
			foreach (Behaviour b in Live())
				if (b.started && b.enabled && Method(b.GetType(), "OnGUI", false) != null)
				{
					GUI.skin = null;
					GUI.color = GUI.backgroundColor = Color.white;
					Call(b, "OnGUI");
				}
			GUI.EndPass();
			foreach (var d in toDestroy.ToList())
				if (d.Value <= Time.time + 1e-6)
				{
					toDestroy.Remove(d);
					DestroyNow(d.Key);
				}
			Input.EndFrame();
			if (levelToLoad != null)
			{
				string name = levelToLoad;
				levelToLoad = null;
				LoadLevel(name);
			}
		}

		// The behaviours of the scene's active objects that have woken, in the order they joined.
		static List<Behaviour> Live()
		{
			var list = new List<Behaviour>();
			foreach (GameObject g in scene.ToList())
				if (g && g.activeInHierarchy)
					foreach (Component c in g.components.ToList())
						if (c is MonoBehaviour && c && ((Behaviour)c).awoken) list.Add((Behaviour)c);
			return list;
		}

		internal static IEnumerable<GameObject> Active()
		{
			return scene.Where(g => g && g.activeInHierarchy).ToList();
		}

		internal static void Join(GameObject g)
		{
			if (makingPrefab) g.isAsset = true;
			else scene.Add(g);
		}

		internal static void Join(Component c)
		{
			if (c is MonoBehaviour && !c.gameObject.isAsset) pending.Add((Behaviour)c);
		}

		internal static void MakeAsset(GameObject g)
		{
			g.isAsset = true;
			scene.Remove(g);
			pending.RemoveAll(b => b.gameObject == g);
			foreach (Transform c in g.transform.children) MakeAsset(c.gameObject);
		}

		internal static void Enabled(Behaviour b)
		{
			if (b.awoken && b.gameObject.activeInHierarchy) Call(b, "OnEnable");
		}

		// A behaviour joining the scene: Awake, then the converted scripts' Main, then OnEnable.
		static void Flush(List<Behaviour> list)
		{
			if (building > 0) return;
			foreach (Behaviour b in list)
			{
				if (!b || b.awoken || !b.gameObject.activeInHierarchy) continue;
				pending.Remove(b);
				b.awoken = true;
				Call(b, "Awake");
				Call(b, "Main");
				if (b.enabled) Call(b, "OnEnable");
			}
			pending.RemoveAll(b => !b || b.awoken);
		}

		// Sends a message by name, whatever its access, with its argument or without one.
		internal static void SendMessage(GameObject target, string name, object argument)
		{
			// If no script method has this name, the message is passed over without a word;
			// Unity's SendMessage by default logs an error when it finds no receiver.
			foreach (Component c in target.components.ToList())
				if (c is MonoBehaviour && c && target) Call((Behaviour)c, name, argument, true);
		}

		static MethodInfo Method(Type type, string name, bool withArgument)
		{
			string key = type.FullName + ":" + name + ":" + withArgument;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
			{
				var candidates = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(m => m.Name == name && m.GetParameters().Length <= 1).OrderBy(m => m.GetParameters().Length).ToList();
				found = withArgument ? candidates.LastOrDefault() : candidates.FirstOrDefault(m => m.GetParameters().Length == 0);
			}
			methods[key] = found;
			return found;
		}

		static void Call(Behaviour b, string name, object argument = null, bool withArgument = false)
		{
			MethodInfo m = Method(b.GetType(), name, withArgument);
			if (m == null || !b) return;
			object result = Guard(() => m.Invoke(b, m.GetParameters().Length == 1 ? new[] { argument } : null));
			IEnumerator routine = result as IEnumerator;
			if (routine != null) StartCoroutine((MonoBehaviour)b, routine);
		}

		static object Guard(Func<object> action)
		{
			try { return action(); }
			catch (Exception e)
			{
				while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
				Exceptions.Add(e);
				Debug.LogError(e.GetType().Name + ": " + e.Message);
				return null;
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var r = new Routine { owner = owner };
			r.stack.Push(routine);
			routines.Add(r);
			Advance(r);
			return r.handle;
		}

		// Runs a coroutine to its next yield and says when it may go on.
		static void Advance(Routine r)
		{
			while (true)
			{
				IEnumerator top = r.stack.Peek();
				bool more = false;
				Guard(() => more = top.MoveNext());
				if (!more)
				{
					r.stack.Pop();
					if (r.stack.Count == 0) { End(r); return; }
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator) { r.stack.Push((IEnumerator)y); continue; }
				// Every other yielded value goes on at the next frame's pass after Update,
				// including WaitForFixedUpdate and WaitForEndOfFrame. In Unity, those two resume
				// after the fixed step and at the end of the frame.
				int frame = frameCount;
				double now = Time.time;
				if (y is WaitForSeconds) { float s = ((WaitForSeconds)y).seconds; r.ready = () => Time.time >= now + s - 1e-6; }
				else if (y is WWW) { WWW w = (WWW)y; r.ready = () => w.isDone; }
				else if (y is Coroutine) { Coroutine c = (Coroutine)y; r.ready = () => c.done; }
				else r.ready = () => frameCount > frame;
				return;
			}
		}

		static void End(Routine r)
		{
			r.handle.done = true;
			routines.Remove(r);
		}

		internal static void Invoke(MonoBehaviour owner, string method, float time, float repeat)
		{
			invocations.Add(new Invocation { owner = owner, method = method, due = Time.time + time, repeat = repeat });
		}

		internal static void CancelInvoke(MonoBehaviour owner, string method)
		{
			foreach (Invocation i in invocations.Where(i => i.owner == owner && (method == null || i.method == method)).ToList())
			{
				i.cancelled = true;
				invocations.Remove(i);
			}
		}

		static void RunInvocations()
		{
			foreach (Invocation i in invocations.OrderBy(i => i.due).ToList())
			{
				if (i.cancelled || i.due > Time.time + 1e-6) continue;
				if (!i.owner) { invocations.Remove(i); continue; }
				if (!i.owner.gameObject.activeInHierarchy) continue;
				if (i.repeat > 0) i.due += i.repeat; else invocations.Remove(i);
				Call(i.owner, i.method);
			}
		}

		internal static void Destroy(Object obj, float t)
		{
			if (!obj) return;
			toDestroy.Add(new KeyValuePair<Object, double>(obj, Time.time + Math.Max(t, 0)));
		}

		static void DestroyNow(Object obj)
		{
			if (!obj) return;
			GameObject g = obj as GameObject;
			if (g != null)
			{
				foreach (Transform child in g.transform.children.ToList()) DestroyNow(child.gameObject);
				// Destroying marks the object and its components as destroyed and unlinks it, but
				// never calls OnDisable or OnDestroy, which Unity sends to the scripts of an
				// object it destroys.
				foreach (Component c in g.components) c.destroyed = true;
				g.transform.parent = null;
				scene.Remove(g);
			}
			else if (obj is Component && !(obj is Transform))
				((Component)obj).gameObject.components.Remove((Component)obj);
			obj.destroyed = true;
		}

		// A copy of the object with its children and its components' field values, joining the scene.
		internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(source, null, map);
			foreach (var pair in map.ToList())
				if (pair.Key is Component && !(pair.Key is Transform)) CopyFields((Component)pair.Key, (Component)pair.Value, map);
			if (position.HasValue) copy.transform.position = position.Value;
			if (rotation.HasValue) copy.transform.rotation = rotation.Value;
			var joined = new List<Behaviour>();
			foreach (Object o in map.Values)
				if (o is MonoBehaviour) { Join((Component)o); joined.Add((Behaviour)o); }
			Flush(joined);
			return original is GameObject ? copy : map[original];
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(parent == null ? source.name + "(Clone)" : source.name);
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.tag = source.tag;
			copy.activeSelfValue = source.activeSelfValue;
			copy.transform.localScale = source.transform.localScale;
			copy.transform.position = source.transform.position;
			copy.transform.rotation = source.transform.rotation;
			copy.transform.parent = parent;
			foreach (Component c in source.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.gameObject = copy;
				copy.components.Add(n);
				map[c] = n;
			}
			foreach (Transform child in source.transform.children) CopyTree(child.gameObject, copy.transform, map);
			return copy;
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			if (from is Behaviour) ((Behaviour)to).enabled = ((Behaviour)from).enabled;
			for (Type t = from.GetType(); t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
			{
				bool script = t.Assembly != typeof(Engine).Assembly;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (script && !f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
					if (f.IsNotSerialized || f.IsInitOnly) continue;
					f.SetValue(to, Remap(f.GetValue(from), map));
				}
			}
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			Object found;
			if (o != null && map.TryGetValue(o, out found)) return found;
			if (value is Material) return new Material((Material)value);
			Array a = value as Array;
			if (a != null)
			{
				Array n = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) n.SetValue(Remap(a.GetValue(i), map), i);
				return n;
			}
			// Any other value, a plain serializable class included, is the same instance in the
			// original and the copy; Unity's Instantiate gives the copy its own instance of such a
			// class.
			return value;
		}

		// The engine's serialized defaults for a component that is added: public arrays empty,
		// public strings empty, public plain serializable classes a fresh instance.
		internal static void SetSerializedDefaults(Component c)
		{
			if (c.GetType().Assembly == typeof(Engine).Assembly) return;
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				if (f.IsNotSerialized || f.IsInitOnly || f.GetValue(c) != null) continue;
				Type t = f.FieldType;
				if (t.IsArray) f.SetValue(c, Array.CreateInstance(t.GetElementType(), 0));
				else if (t == typeof(string)) f.SetValue(c, "");
				else if (t.IsClass && !t.IsAbstract && !typeof(Object).IsAssignableFrom(t) && t.IsSerializable && t.GetConstructor(Type.EmptyTypes) != null)
					f.SetValue(c, Activator.CreateInstance(t));
			}
		}
	}
}
