// Stand-in for the Unity engine's player loop, scene and input: the host (the example or a test)
// builds a scene's objects in code, then steps frames, taps objects and loads levels through this
// class. Not part of Unity's API; it is the engine's side of the stand-in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Acts as Unity's player loop for scenes built in code. LoadScene runs the host's SceneBuilder
	/// with Refresh held off, then sends Awake and OnEnable. Step advances Time by the fixed
	/// FrameTime and sends Start, FixedUpdate, contact messages, a queued tap's OnMouseDown,
	/// Update, coroutine steps, tween hooks and LateUpdate, then carries out due destroys and any
	/// level load waiting in pendingLevel. Message methods are found by reflection and cached by
	/// type, name and parameter count, and Reset clears all of this shared state between runs.
	/// </summary>
	public static class Engine
	{
		static readonly List<GameObject> roots = new List<GameObject>();
		static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		static readonly HashSet<Tuple<GameObject, GameObject>> touching = new HashSet<Tuple<GameObject, GameObject>>();
		static readonly Dictionary<Tuple<Type, string, int>, MethodInfo> methods = new Dictionary<Tuple<Type, string, int>, MethodInfo>();
		static long created;
		static bool building;
		static GameObject tapped;
		internal static int frame;
		internal static int mouseDownFrame = -1, escapeFrame = -1;
		internal static string pendingLevel;
		internal static readonly List<Action> frameHooks = new List<Action>();

		/// <summary>Builds the named scene's objects; set by the host.</summary>
		public static Action<string> SceneBuilder;
		/// <summary>The scene names in build order (their index is the level number).</summary>
		public static List<string> Scenes = new List<string>();
		public static string LoadedScene { get; private set; }
		/// <summary>The scene's root objects, prefabs and inactive ones too.</summary>
		public static IEnumerable<GameObject> Roots { get { return roots.ToList(); } }
		/// <summary>Seconds one frame lasts.</summary>
		public static float FrameTime = 1f / 30f;

		/// <summary>Forgets every object, pending destroy, tween and billing listener: a fresh engine for the next run.</summary>
		public static void Reset()
		{
			roots.Clear(); behaviours.Clear(); doomed.Clear(); touching.Clear(); frameHooks.Clear();
			tapped = null; pendingLevel = null; LoadedScene = null; frame = 0;
			mouseDownFrame = escapeFrame = -1;
			Time.Reset();
			Random.InitState(Random.Seed());
			LeanTweenHooks.Reset?.Invoke();
			GoogleIABManager.Forget();
		}

		/// <summary>Builds a scene as Unity loads one: all objects first, then Awake and OnEnable.</summary>
		public static void LoadScene(string name)
		{
			building = true;
			try { SceneBuilder(name); }
			finally { building = false; }
			LoadedScene = name;
			foreach (GameObject root in roots.ToList()) Refresh(root);
		}

		/// <summary>Marks a built object as a prefab: outside the scene, never awake, never found.</summary>
		public static T Prefab<T>(T go) where T : Object
		{
			GameObject g = go as GameObject ?? ((Component)(object)go).gameObject;
			g.prefab = true;
			return go;
		}

		public static void Tap(GameObject target) { tapped = target; mouseDownFrame = frame + 1; }
		public static void PressEscape() { escapeFrame = frame + 1; }
		/// <summary>How many coroutines a behaviour has running.</summary>
		public static int Running(MonoBehaviour mb) { return mb.coroutines.Count(c => !c.done); }

		public static void Run(float seconds)
		{
			int frames = (int)Math.Ceiling(seconds / FrameTime - 1e-4);
			for (int i = 0; i < frames; i++) Step();
		}

		/// <summary>One frame: Start, FixedUpdate, contacts, the tap, Update, coroutines, tweens, destroys, level load.</summary>
		public static void Step()
		{
			frame++;
			Time.Advance(FrameTime);
			foreach (MonoBehaviour mb in Live())
				if (!mb.started && mb.isActiveAndEnabled)
				{
					mb.started = true;
					MethodInfo start = FindMethod(mb.GetType(), "Start", 0);
					if (start == null) continue;
					object result = Call(mb, start, new object[0]);
					if (result is IEnumerator) mb.StartCoroutine((IEnumerator)result);
				}
			Broadcast("FixedUpdate");
			Contacts();
			GameObject tap = tapped;
			tapped = null;
			if (tap != null && tap.activeInHierarchy)
			{
				BoxCollider box = tap.GetComponent<BoxCollider>();
				// Unity sends OnMouseDown through any collider; here only an enabled BoxCollider
				// on the tapped object itself lets the tap through.
				if (box != null && box.enabled)
					foreach (MonoBehaviour mb in tap.components.OfType<MonoBehaviour>().ToList())
						if (mb.isActiveAndEnabled) Invoke(mb, "OnMouseDown", new object[0]);
			}
			Broadcast("Update");
			foreach (MonoBehaviour mb in Live())
			{
				foreach (Coroutine c in mb.coroutines.ToList())
					if (c.steppedFrame != frame) c.Step();
				mb.coroutines.RemoveAll(c => c.done);
			}
			foreach (Action hook in frameHooks.ToList()) hook();
			Broadcast("LateUpdate");
			DestroyDue();
			if (pendingLevel != null) SwapLevel();
			// Prefs are saved at the end of every frame, whereas Unity writes them to disk only on
			// PlayerPrefs.Save or on quit.
			PlayerPrefs.Save();
		}

		static List<MonoBehaviour> Live()
		{
			behaviours.RemoveAll(b => b.destroyed);
			return behaviours.ToList();
		}

		static void Broadcast(string message)
		{
			foreach (MonoBehaviour mb in Live())
				if (mb.started && mb.isActiveAndEnabled && !mb.destroyed) Invoke(mb, message, new object[0]);
		}

		static void SwapLevel()
		{
			string name = pendingLevel;
			pendingLevel = null;
			List<GameObject> kept = roots.Where(r => r.keptOnLoad).ToList();
			foreach (GameObject root in roots.ToList()) if (!root.keptOnLoad) DestroyNow(root);
			doomed.RemoveAll(d => d.Key.destroyed);
			touching.Clear();
			Console.WriteLine("scene loaded: " + name);
			LoadScene(name);
			int index = Scenes.IndexOf(name);
			// Unity sends OnLevelWasLoaded to every script once the new scene is loaded; here only
			// components under roots kept by DontDestroyOnLoad receive it, inactive ones included.
			foreach (GameObject root in kept)
				foreach (Component c in root.GetComponentsInChildren(typeof(MonoBehaviour), true))
					Invoke(c, "OnLevelWasLoaded", new object[] { index });
		}

		internal static void AddRoot(GameObject go) { if (!roots.Contains(go)) roots.Add(go); }
		internal static void RemoveRoot(GameObject go) { roots.Remove(go); }
		internal static void Register(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null) return;
			mb.order = created++;
			behaviours.Add(mb);
		}

		/// <summary>Sends Awake, OnEnable and OnDisable wherever an object's active state has changed.</summary>
		internal static void Refresh(GameObject go)
		{
			if (building || go.destroyed) return;
			bool active = go.activeInHierarchy;
			foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList())
			{
				if (mb.destroyed) continue;
				if (active && !mb.awoken) { mb.awoken = true; Invoke(mb, "Awake", new object[0]); }
				bool on = active && mb.enabled && !mb.destroyed;
				if (on != mb.reportedOn)
				{
					mb.reportedOn = on;
					Invoke(mb, on ? "OnEnable" : "OnDisable", new object[0]);
				}
				if (!active) mb.StopAllCoroutines();
			}
			foreach (Transform child in go.transform.children.ToList()) Refresh(child.gameObject);
		}

		internal static GameObject Find(string name)
		{
			string[] parts = name.TrimStart('/').Split('/');
			foreach (GameObject root in roots.ToList())
			{
				GameObject found = FindIn(root, parts, name.StartsWith("/"));
				if (found != null) return found;
			}
			return null;
		}
		static GameObject FindIn(GameObject go, string[] parts, bool rootOnly)
		{
			if (go.destroyed || !go.selfActive || go.prefab) return null;
			if (go.name == parts[0])
			{
				Transform t = parts.Length == 1 ? go.transform : go.transform.Find(string.Join("/", parts.Skip(1)));
				if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
			}
			if (rootOnly) return null;
			foreach (Transform child in go.transform.children.ToList())
			{
				GameObject found = FindIn(child.gameObject, parts, false);
				if (found != null) return found;
			}
			return null;
		}

		internal static void ScheduleDestroy(Object obj, float delay)
		{
			doomed.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
		}
		static void DestroyDue()
		{
			foreach (KeyValuePair<Object, float> d in doomed.ToList())
				if (d.Value <= Time.time + 1e-5f)
				{
					doomed.Remove(d);
					DestroyNow(d.Key);
				}
		}
		static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			GameObject go = obj as GameObject;
			if (go == null)
			{
				Component c = (Component)obj;
				if (c is MonoBehaviour && ((MonoBehaviour)c).reportedOn) Invoke(c, "OnDisable", new object[0]);
				Invoke(c, "OnDestroy", new object[0]);
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			else roots.Remove(go);
			Kill(go);
		}
		static void Kill(GameObject go)
		{
			foreach (Component c in go.components.ToList())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && mb.reportedOn) { mb.reportedOn = false; Invoke(mb, "OnDisable", new object[0]); }
				if (mb != null && mb.awoken) Invoke(mb, "OnDestroy", new object[0]);
				if (mb != null) mb.StopAllCoroutines();
				c.destroyed = true;
			}
			go.destroyed = true;
			foreach (Transform child in go.transform.children.ToList()) Kill(child.gameObject);
		}

		/// <summary>Each frame, objects whose enabled colliders overlap get OnCollisionStay; parted ones OnCollisionExit.</summary>
		static void Contacts()
		{
			// No OnCollisionEnter is ever sent, unlike Unity, which sends it on the first frame of
			// contact, and no Rigidbody is needed: any two enabled boxes that meet in x and y
			// count.
			List<BoxCollider> boxes = new List<BoxCollider>();
			foreach (GameObject root in roots.ToList())
				foreach (Component c in root.GetComponentsInChildren(typeof(BoxCollider), false))
					if (((BoxCollider)c).enabled && c.gameObject.activeInHierarchy) boxes.Add((BoxCollider)c);
			List<BoxCollider> listeners = boxes.Where(b => Listens(b.gameObject)).ToList();
			HashSet<Tuple<GameObject, GameObject>> now = new HashSet<Tuple<GameObject, GameObject>>();
			foreach (BoxCollider a in listeners)
				foreach (BoxCollider b in boxes)
					if (a.gameObject != b.gameObject && a.bounds.Intersects(b.bounds))
						now.Add(Tuple.Create(a.gameObject, b.gameObject));
			foreach (Tuple<GameObject, GameObject> pair in now)
				if (!pair.Item1.destroyed && !pair.Item2.destroyed) Deliver(pair.Item1, "OnCollisionStay", pair.Item2);
			foreach (Tuple<GameObject, GameObject> pair in touching.Where(p => !now.Contains(p)).ToList())
				if (!pair.Item1.destroyed && !pair.Item2.destroyed) Deliver(pair.Item1, "OnCollisionExit", pair.Item2);
			touching.Clear();
			touching.UnionWith(now);
		}
		static bool Listens(GameObject go)
		{
			return go.components.OfType<MonoBehaviour>().Any(mb =>
				FindMethod(mb.GetType(), "OnCollisionStay", 1) != null || FindMethod(mb.GetType(), "OnCollisionExit", 1) != null);
		}
		static void Deliver(GameObject to, string message, GameObject other)
		{
			foreach (MonoBehaviour mb in to.components.OfType<MonoBehaviour>().ToList())
				if (mb.isActiveAndEnabled) Invoke(mb, message, new object[] { new Collision(other) });
		}

		internal static MethodInfo FindMethod(Type type, string name, int parameters)
		{
			var key = Tuple.Create(type, name, parameters);
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type t = type; t != null && m == null; t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == parameters);
			return methods[key] = m;
		}

		/// <summary>Calls a message method by name (public or private); false when the component has none.</summary>
		internal static bool Invoke(Component target, string name, object[] args)
		{
			MethodInfo m = FindMethod(target.GetType(), name, args.Length);
			if (m == null && args.Length == 1) { m = FindMethod(target.GetType(), name, 0); args = new object[0]; }
			if (m == null) return false;
			object result = Call(target, m, args);
			if (result is IEnumerator && target is MonoBehaviour) ((MonoBehaviour)target).StartCoroutine((IEnumerator)result);
			return true;
		}
		static object Call(object target, MethodInfo m, object[] args)
		{
			try { return m.Invoke(target, args); }
			catch (TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		/// <summary>Instantiate: copies the whole hierarchy with its components; references inside it point at the copies.</summary>
		internal static Object Clone(Object original)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(source, null, map);
			copy.name = source.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map.ToList())
				if (pair.Value is Component && !(pair.Value is Transform)) CopyFields((Component)pair.Key, (Component)pair.Value, map);
			Refresh(copy);
			return map[original];
		}
		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(source.name);
			map[source] = go;
			map[source.transform] = go.transform;
			go.tag = source.tag;
			go.selfActive = source.selfActive;
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localScale = source.transform.localScale;
			go.transform.rotation = source.transform.rotation;
			if (parent != null) { RemoveRoot(go); parent.AttachCopy(go.transform); }
			foreach (Component c in source.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component cc = c.Copy();
				cc.gameObject = go;
				go.components.Add(cc);
				Register(cc);
				map[c] = cc;
			}
			foreach (Transform child in source.transform.children)
				if (!child.gameObject.destroyed) CopyTree(child.gameObject, go.transform, map);
			return go;
		}
		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			bool script = from is MonoBehaviour && from.GetType().Assembly != typeof(Engine).Assembly;
			for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Private fields of game scripts keep their constructed values in the copy,
					// even ones that Unity would serialize and copy on Instantiate, such as fields
					// marked SerializeField.
					if (script && !f.IsPublic) continue;
					f.SetValue(to, Remap(f.GetValue(from), map));
				}
		}
		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			if (!ReferenceEquals(o, null)) { Object m; return map.TryGetValue(o, out m) ? m : o; }
			Array array = value as Array;
			if (array != null)
			{
				Array copy = (Array)array.Clone();
				if (!array.GetType().GetElementType().IsValueType)
					for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			IList list = value as IList;
			if (list != null && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>))
			{
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list) copy.Add(Remap(item, map));
				return copy;
			}
			return value;
		}
	}

	/// <summary>Lets the LeanTween stand-in forget its tweens when the engine is reset.</summary>
	public static class LeanTweenHooks
	{
		public static Action Reset;
		public static void OnFrame(Action hook) { Engine.frameHooks.Add(hook); }
	}
}
