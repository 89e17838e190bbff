// Stand-in for the Unity engine's player loop: it keeps the live objects, calls the scripts'
// messages by reflection (private ones too, found up the class hierarchy), runs coroutines and
// invokes, loads scenes through builders the host registers, and destroys at the end of a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		class Routine
		{
			public MonoBehaviour owner;
			public Coroutine handle;
			public IEnumerator first;
			public readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
			public object waiting;
			public float resumeTime;
		}

		class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public float time;
			public float repeat;
		}

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly HashSet<Behaviour> awoken = new HashSet<Behaviour>();
		static readonly HashSet<Behaviour> started = new HashSet<Behaviour>();
		static readonly List<Object> toDestroy = new List<Object>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<Invocation> invocations = new List<Invocation>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly List<string> sceneOrder = new List<string>();
		static readonly Dictionary<string, Func<GameObject>> prefabs = new Dictionary<string, Func<GameObject>>();
		static readonly Dictionary<string, MethodInfo> messageCache = new Dictionary<string, MethodInfo>();
		static readonly List<KeyValuePair<string, bool>> pendingLoads = new List<KeyValuePair<string, bool>>();
		static Assembly[] scriptAssemblies = new Assembly[0];
		// While a scene is built, Awake waits until all its objects hold their inspector values.
		static List<Behaviour> pendingWakes;

		/// <summary>The frame counter since Reset.</summary>
		public static int FrameCount { get; private set; }

		/// <summary>Forgets every object, scene and prefab builder; the host calls it before a run.</summary>
		/// <summary>A new world: the objects of the one before are destroyed, as at the end of an application.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToList())
				if (!go.destroyed && go.transform.parent == null) DestroyNow(go);
			objects.Clear(); awoken.Clear(); started.Clear(); toDestroy.Clear();
			routines.Clear(); invocations.Clear(); scenes.Clear(); sceneOrder.Clear(); prefabs.Clear();
			pendingLoads.Clear(); FrameCount = 0;
			Time.Reset();
			Input.Reset();
			GUI.Reset();
			Application.Reset();
		}

		public static void RegisterScripts(params Assembly[] assemblies) { scriptAssemblies = assemblies; }

		internal static Type FindType(string name)
		{
			foreach (Assembly a in scriptAssemblies.Concat(new[] { typeof(Engine).Assembly }))
				foreach (Type t in a.GetTypes()) if (t.Name == name) return t;
			return null;
		}

		public static void RegisterScene(string name, Action builder) { scenes[name] = builder; sceneOrder.Add(name); }
		public static void RegisterPrefab(string path, Func<GameObject> builder) { prefabs[path] = builder; }
		internal static GameObject BuildPrefab(string path)
		{
			Func<GameObject> builder;
			if (!prefabs.TryGetValue(path, out builder)) return null;
			// A prefab is a template outside the scene: it is never awake and gets no messages; its
			// copies do.
			List<Behaviour> outer = pendingWakes;
			pendingWakes = new List<Behaviour>();
			GameObject go = builder();
			pendingWakes = outer;
			RemoveFromScene(go);
			return go;
		}

		/// <summary>Every live GameObject, in creation order.</summary>
		public static IEnumerable<GameObject> Objects { get { return objects.Where(o => !o.destroyed).ToList(); } }

		internal static void Register(GameObject go) { objects.Add(go); }

		static void RemoveFromScene(GameObject go)
		{
			objects.Remove(go);
			foreach (Transform child in go.transform) RemoveFromScene(child.gameObject);
		}

		// ---------------------------------------------------------------- components and messages

		internal static Component AddComponent(GameObject go, Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.owner = go;
			go.components.Add(c);
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (go.GetComponent(r.m_Type0) == null) AddComponent(go, r.m_Type0);
			if (c is Behaviour b && go.activeInHierarchy) Wake(b);
			return c;
		}

		static void Wake(Behaviour b)
		{
			if (pendingWakes != null)
			{
				if (!pendingWakes.Contains(b)) pendingWakes.Add(b);
				return;
			}
			if (!awoken.Contains(b))
			{
				awoken.Add(b);
				Send(b, "Awake");
			}
			if (b.enabledFlag && !b.destroyed) Send(b, "OnEnable");
		}

		internal static void SetActive(GameObject go, bool value)
		{
			if (go.activeSelfFlag == value) return;
			bool was = go.activeInHierarchy;
			go.activeSelfFlag = value;
			if (was != go.activeInHierarchy) ActiveChanged(go, !was);
		}

		static void ActiveChanged(GameObject go, bool nowActive)
		{
			foreach (Component c in go.components.ToList())
				if (c is Behaviour b && !b.destroyed)
				{
					if (nowActive) Wake(b);
					else if (b.enabledFlag) Send(b, "OnDisable");
				}
			foreach (Transform child in go.transform)
				if (child.gameObject.activeSelfFlag) ActiveChanged(child.gameObject, nowActive);
		}

		internal static void SetEnabled(Behaviour b, bool value)
		{
			if (b.enabledFlag == value) return;
			b.enabledFlag = value;
			if (!b.gameObject.activeInHierarchy) return;
			if (value) Wake(b);
			else Send(b, "OnDisable");
		}

		static MethodInfo FindMessage(Type type, string name, int args)
		{
			string key = type.FullName + "." + name + "/" + args;
			MethodInfo found;
			if (messageCache.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length == args) { found = m; break; }
			messageCache[key] = found;
			return found;
		}

		/// <summary>Calls a message on one behaviour, with the argument where it takes one.</summary>
		public static bool Send(Object target, string message, object arg = null, bool hasArg = false)
		{
			MethodInfo m = hasArg ? FindMessage(target.GetType(), message, 1) : null;
			object[] args = null;
			if (m != null) args = new[] { arg };
			else m = FindMessage(target.GetType(), message, 0);
			if (m == null) return false;
			object result;
			try
			{
				result = m.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
				return true;
			}
			if (result is IEnumerator routine && target is MonoBehaviour mb) StartCoroutine(mb, routine);
			return true;
		}

		internal static void SendMessage(GameObject go, string message, object arg)
		{
			foreach (Component c in go.components.ToList())
				if (c is MonoBehaviour mb && !mb.destroyed) Send(mb, message, arg, arg != null);
		}

		/// <summary>Sends a message to every live, active behaviour (OnApplicationPause, OnApplicationQuit ...).</summary>
		public static void Broadcast(string message, object arg = null, bool hasArg = false)
		{
			foreach (Behaviour b in LiveBehaviours().ToList())
				if (!b.destroyed && b.isActiveAndEnabled) Send(b, message, arg, hasArg);
		}

		static IEnumerable<Behaviour> LiveBehaviours()
		{
			foreach (GameObject go in objects.ToList())
				if (!go.destroyed)
					foreach (Component c in go.components.ToList())
						if (c is Behaviour b && !b.destroyed) yield return b;
		}

		// ---------------------------------------------------------------- the frame

		/// <summary>Runs one frame: loads, Start, FixedUpdate, Update, coroutines, LateUpdate, OnGUI, destroys.</summary>
		public static void Frame()
		{
			RunPendingLoads();
			GUI.BeginFrame();
			foreach (Behaviour b in LiveBehaviours().ToList())
				if (!started.Contains(b) && b.isActiveAndEnabled)
				{
					started.Add(b);
					Send(b, "Start");
				}
			Physics.Run();
			RunUpdate("Update");
			RunRoutines();
			RunInvocations();
			RunUpdate("LateUpdate");
			// OnGUI runs once per frame here, while Unity calls it at least twice a frame, for
			// layout and repaint, and once more for each input event.
			RunUpdate("OnGUI");
			GUI.EndFrame();
			Input.EndFrame();
			DestroyPending();
			FrameCount++;
			Time.Advance();
		}

		internal static void RunUpdate(string message)
		{
			foreach (Behaviour b in LiveBehaviours().ToList())
				if (!b.destroyed && started.Contains(b) && b.isActiveAndEnabled) Send(b, message);
		}

		// ---------------------------------------------------------------- coroutines and invokes

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Routine r = new Routine { owner = owner, first = routine, handle = new Coroutine() };
			r.stack.Push(routine);
			routines.Add(r);
			Step(r);
			return r.handle;
		}

		internal static void StopCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			routines.RemoveAll(r => r.owner == owner && r.first == routine);
		}

		internal static void StopCoroutine(Coroutine handle) { routines.RemoveAll(r => r.handle == handle); }
		internal static void StopAllCoroutines(MonoBehaviour owner) { routines.RemoveAll(r => ReferenceEquals(r.owner, owner)); }

		static bool Ready(Routine r)
		{
			object w = r.waiting;
			if (w is WaitForSeconds) return Time.time >= r.resumeTime;
			// The host's frames take no real time, so a download is awaited where a script waits on it.
			if (w is WWW www) return www.WaitDone();
			if (w is AsyncOperation op) return op.isDone;
			if (w is Coroutine c) return !routines.Any(o => o.handle == c);
			return true;
		}

		static void Step(Routine r)
		{
			while (r.stack.Count > 0)
			{
				IEnumerator top = r.stack.Peek();
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					routines.Remove(r);
					return;
				}
				if (!more)
				{
					r.stack.Pop();
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator nested)
				{
					r.stack.Push(nested);
					continue;
				}
				r.waiting = y;
				if (y is WaitForSeconds wait) r.resumeTime = Time.time + wait.seconds;
				return;
			}
			routines.Remove(r);
		}

		static void RunRoutines()
		{
			foreach (Routine r in routines.ToList())
			{
				if (!routines.Contains(r)) continue;
				// Unlike Unity, where deactivating a GameObject stops its coroutines, a coroutine
				// whose owner is inactive is only skipped here and goes on once the owner is
				// active again.
				if (r.owner == null || !r.owner.gameObject.activeInHierarchy)
				{
					if (r.owner == null) routines.Remove(r);
					continue;
				}
				if (Ready(r)) Step(r);
			}
		}

		internal static void Invoke(MonoBehaviour owner, string method, float time, float repeat)
		{
			invocations.Add(new Invocation { owner = owner, method = method, time = Time.time + time, repeat = repeat });
		}

		internal static void CancelInvoke(MonoBehaviour owner, string method)
		{
			invocations.RemoveAll(i => ReferenceEquals(i.owner, owner) && (method == null || i.method == method));
		}

		internal static bool IsInvoking(MonoBehaviour owner, string method)
		{
			return invocations.Any(i => ReferenceEquals(i.owner, owner) && i.method == method);
		}

		static void RunInvocations()
		{
			foreach (Invocation i in invocations.ToList())
			{
				if (i.owner == null) { invocations.Remove(i); continue; }
				if (Time.time < i.time || !invocations.Contains(i)) continue;
				if (i.repeat > 0) i.time += i.repeat;
				else invocations.Remove(i);
				Send(i.owner, i.method);
			}
		}

		// ---------------------------------------------------------------- destroy, find, copy

		internal static void Destroy(Object obj)
		{
			if (obj != null && !toDestroy.Contains(obj)) toDestroy.Add(obj);
		}

		static void DestroyPending()
		{
			List<Object> list = toDestroy.ToList();
			toDestroy.Clear();
			foreach (Object o in list) DestroyNow(o);
		}

		/// <summary>Destroys at once, with OnDisable and OnDestroy.</summary>
		public static void DestroyNow(Object obj)
		{
			if (obj == null) return;
			if (obj is GameObject go)
			{
				foreach (Transform child in go.transform) DestroyNow(child.gameObject);
				foreach (Component c in go.components.ToList()) DestroyComponent(c, go.activeInHierarchy);
				go.destroyed = true;
				if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
				objects.Remove(go);
			}
			else if (obj is Component comp) DestroyComponent(comp, comp.gameObject.activeInHierarchy);
			else obj.destroyed = true;
		}

		static void DestroyComponent(Component c, bool active)
		{
			if (c.destroyed) return;
			if (c is Behaviour b && active && awoken.Contains(b))
			{
				if (b.enabledFlag) Send(b, "OnDisable");
				Send(b, "OnDestroy");
			}
			c.destroyed = true;
			invocations.RemoveAll(i => ReferenceEquals(i.owner, c));
			routines.RemoveAll(r => ReferenceEquals(r.owner, c));
		}

		internal static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target is Component c ? c.gameObject : target as GameObject;
			if (go != null) go.transform.root.gameObject.keepOnLoad = true;
		}

		internal static GameObject Find(string name)
		{
			// Compares whole names only, while Unity's GameObject.Find also takes a path with
			// slashes down the hierarchy.
			return objects.FirstOrDefault(o => !o.destroyed && o.name == name && o.activeInHierarchy);
		}

		internal static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in objects.ToList())
				if (!go.destroyed && go.activeInHierarchy)
					found.AddRange(go.GetComponents<Component>().Where(c => !c.destroyed && type.IsInstanceOfType(c)));
			return found.ToArray();
		}

		internal static object FindObjectOfType(Type type)
		{
			foreach (GameObject go in objects.ToList())
				if (!go.destroyed && go.activeInHierarchy)
				{
					if (type == typeof(GameObject)) return go;
					Component c = go.GetComponent(type);
					if (c != null) return c;
				}
			return null;
		}

		internal static Object Instantiate(Object original)
		{
			GameObject source = original is Component comp ? comp.gameObject : (GameObject)original;
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
			GameObject copy = Copy(source, null, copies);
			copy.name = source.name + "(Clone)";
			// References into the source hierarchy now point at the copy, as Unity's Instantiate does.
			foreach (Object o in copies.Values)
				if (o is Component c)
					for (Type ty = c.GetType(); ty != typeof(Component) && ty != null; ty = ty.BaseType)
						foreach (FieldInfo f in ty.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						{
							object value = f.GetValue(c);
							Object mapped;
							if (value is Object v && copies.TryGetValue(v, out mapped)) f.SetValue(c, mapped);
						}
			if (copy.activeInHierarchy) ActiveChanged(copy, true);
			return original is Component ? copies[original] : copy;
		}

		static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> copies)
		{
			GameObject copy = new GameObject(source.name);
			copy.tag = source.tag;
			copy.layer = source.layer;
			copy.activeSelfFlag = false;
			Transform t = copy.transform;
			t.localPosition = source.transform.localPosition;
			t.localRotation = source.transform.localRotation;
			t.localScale = source.transform.localScale;
			if (parent != null) t.SetParent(parent, false);
			copies[source] = copy;
			copies[source.transform] = t;
			foreach (Component c in source.components.Skip(1))
			{
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.owner = copy;
				// Every instance field, private and unserialized ones too, is copied as it stands,
				// so lists and arrays stay shared with the source, while Unity's Instantiate
				// copies only serialized fields and gives the copy its own collections.
				for (Type ty = c.GetType(); ty != typeof(Component) && ty != null; ty = ty.BaseType)
					foreach (FieldInfo f in ty.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						f.SetValue(n, f.GetValue(c));
				n.owner = copy;
				n.destroyed = false;
				copy.components.Add(n);
				copies[c] = n;
			}
			foreach (Transform child in source.transform) Copy(child.gameObject, t, copies);
			copy.activeSelfFlag = source.activeSelfFlag;
			return copy;
		}

		// ---------------------------------------------------------------- scenes

		internal static void RequestLoad(string name, bool additive)
		{
			pendingLoads.Add(new KeyValuePair<string, bool>(name, additive));
		}

		/// <summary>Loads a scene at once (the host's first scene).</summary>
		public static void LoadScene(string name, bool additive = false)
		{
			Action builder;
			if (!scenes.TryGetValue(name, out builder))
			{
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
				return;
			}
			if (!additive)
			{
				// The newest objects go first, so those made at run time leave before the scene's own.
				foreach (GameObject go in Enumerable.Reverse(objects.ToList()))
					if (!go.destroyed && go.transform.parent == null && !go.keepOnLoad) DestroyNow(go);
				Application.loadedLevelName = name;
				Application.loadedLevel = sceneOrder.IndexOf(name);
				Time.levelLoadTime = Time.time;
			}
			pendingWakes = new List<Behaviour>();
			builder();
			List<Behaviour> wakes = pendingWakes;
			pendingWakes = null;
			foreach (Behaviour b in wakes)
				if (!b.destroyed && b.gameObject.activeInHierarchy) Wake(b);
			Debug.Log("Engine: loaded scene " + name + (additive ? " (additive)" : ""));
			if (!additive) Broadcast("OnLevelWasLoaded", Application.loadedLevel, true);
		}

		static void RunPendingLoads()
		{
			List<KeyValuePair<string, bool>> loads = pendingLoads.ToList();
			pendingLoads.Clear();
			foreach (KeyValuePair<string, bool> load in loads) LoadScene(load.Key, load.Value);
		}
	}

	public class YieldInstruction { }
	public sealed class Coroutine : YieldInstruction { }
	public class AsyncOperation : YieldInstruction
	{
		/// <summary>
		/// Always done and at full progress, unlike Unity, where both follow the operation until it
		/// ends.
		/// </summary>
		public bool isDone { get { return true; } }
		public float progress { get { return 1f; } }
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0;
		/// <summary>
		/// Takes one type only, while Unity's RequireComponent also has constructors for two and
		/// three types.
		/// </summary>
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute { }
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
}
