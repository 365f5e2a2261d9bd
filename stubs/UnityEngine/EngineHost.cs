// Stand-in for the Unity engine (UnityEngine): the player loop and the host's controls (frames, touches, levels, reset); renders nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class EngineHost
	{
		public static List<string> loadedLevels = new List<string>();
		public static List<string> openedUrls = new List<string>();
		public static bool quitRequested;
		public static List<string> log = new List<string>();

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static List<Object> destroyQueue = new List<Object>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		static List<Action> _later = new List<Action>();
		static List<KeyValuePair<string, bool>> _levels = new List<KeyValuePair<string, bool>>();
		static Dictionary<string, Action> _builders = new Dictionary<string, Action>();
		static Dictionary<string, MethodInfo> _methods = new Dictionary<string, MethodInfo>();

		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray()) {
				if (go._destroyed || go.transform._parent != null) continue;
				try {
					Kill(go);
				}
				catch (Exception e) {
					Console.WriteLine("EngineHost.Reset: " + e.GetBaseException().Message);
				}
			}
			objects.Clear();
			behaviours.Clear();
			destroyQueue.Clear();
			coroutines.Clear();
			_later.Clear();
			_levels.Clear();
			_builders.Clear();
			loadedLevels = new List<string>();
			openedUrls = new List<string>();
			log = new List<string>();
			quitRequested = false;
			PlayerPrefs._values.Clear();
			Resources._loaded.Clear();
			Time._time = Time._fixedTime = 0;
			Time._deltaTime = 0;
			Time._frameCount = 0;
			Input._touches = new Touch[0];
			Input._scroll = 0;
			Input._mousePosition = Vector3.zero;
			Screen._width = 1024;
			Screen._height = 768;
			Application._language = SystemLanguage.English;
			AudioListener.volume = 1f;
			Random._random = new System.Random(0);
		}

		public static void Step(float deltaTime = 1f / 60f)
		{
			Time._deltaTime = deltaTime;
			Time._time += deltaTime;
			// No FixedUpdate is ever called here, and fixedTime just advances by the same step as
			// time, where Unity runs FixedUpdate on its own fixed timestep.
			Time._fixedTime += deltaTime;
			Time._frameCount++;
			Action[] later = _later.ToArray();
			_later.Clear();
			foreach (Action a in later) a();
			KeyValuePair<string, bool>[] levels = _levels.ToArray();
			_levels.Clear();
			foreach (KeyValuePair<string, bool> level in levels) LoadLevel(level.Key, level.Value);
			foreach (MonoBehaviour b in behaviours.ToArray()) {
				if (b._started || !b._on || b._destroyed) continue;
				b._started = true;
				IEnumerator routine = Call(b, "Start") as IEnumerator;
				if (routine != null && b._on) b.StartCoroutine(routine);
			}
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (b._started && b._on && !b._destroyed) Call(b, "Update");
			foreach (Coroutine c in coroutines.ToArray()) {
				if (c._done || !coroutines.Contains(c)) continue;
				if (c._owner._destroyed || !c._owner.gameObject.activeInHierarchy) c._done = true;
				else if (c.Ready) c.Advance();
			}
			coroutines.RemoveAll(c => c._done);
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (b._started && b._on && !b._destroyed) Call(b, "LateUpdate");
			while (destroyQueue.Count > 0) {
				Object[] queue = destroyQueue.ToArray();
				destroyQueue.Clear();
				foreach (Object o in queue) Kill(o);
			}
			Input._touches = new Touch[0];
			Input._scroll = 0;
			Input._mousePosition = Vector3.zero;
		}

		public static void SetTouches(params Touch[] touches)
		{
			Input._touches = (Touch[])touches.Clone();
		}

		public static void SetScroll(Vector2 pixelPosition, float amount)
		{
			Input._mousePosition = pixelPosition;
			Input._scroll = amount;
		}

		public static void SetScreen(int width, int height)
		{
			Screen._width = width;
			Screen._height = height;
		}

		public static void SetSystemLanguage(SystemLanguage language)
		{
			Application._language = language;
		}

		public static void RegisterLevel(string name, Action build)
		{
			_builders[name] = build;
		}

		public static void Later(Action action)
		{
			_later.Add(action);
		}

		public static void SendApplicationPause(bool pause)
		{
			Send("OnApplicationPause", pause);
		}

		internal static void RequestLevel(string name, bool additive)
		{
			loadedLevels.Add(name);
			Debug.Log((additive ? "LoadLevelAdditiveAsync " : "LoadLevelAsync ") + name);
			// A name with no registered builder is only recorded and logged, and nothing loads;
			// Unity instead reports that the level is not in the build.
			if (_builders.ContainsKey(name)) _levels.Add(new KeyValuePair<string, bool>(name, additive));
		}

		static void LoadLevel(string name, bool additive)
		{
			if (!additive)
				foreach (GameObject go in objects.ToArray())
					if (go && go.transform._parent == null && !go._keep) Kill(go);
			_builders[name]();
			// Unity passes OnLevelWasLoaded the level's build index; this stub passes the number
			// at the start of the name instead, so "3Menu" gives 3 and "Menu" gives 0.
			int digits = 0;
			while (digits < name.Length && char.IsDigit(name[digits])) digits++;
			Send("OnLevelWasLoaded", digits > 0 ? int.Parse(name.Substring(0, digits)) : 0);
		}

		static void Send(string method, object arg)
		{
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (b._on && !b._destroyed) Call(b, method, arg);
		}

		// Calls a lifecycle method found by name on the most derived class that declares it, whatever its access.
		internal static object Call(MonoBehaviour b, string name, params object[] args)
		{
			Type type = b.GetType();
			string key = type.FullName + ":" + name;
			MethodInfo m;
			if (!_methods.TryGetValue(key, out m)) {
				for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
					foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (candidate.Name == name && candidate.GetParameters().Length == args.Length) m = candidate;
				_methods[key] = m;
			}
			if (m == null) return null;
			try {
				return m.Invoke(b, args);
			}
			catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				return null;
			}
		}

		// Brings a behaviour's Awake / OnEnable / OnDisable up to date with its object's state.
		internal static void Refresh(MonoBehaviour b)
		{
			if (b._destroyed) return;
			bool active = b.gameObject.activeInHierarchy;
			if (active && !b._awoken) {
				b._awoken = true;
				Call(b, "Awake");
			}
			bool on = active && b.enabled && b._awoken && !b._destroyed;
			if (on && !b._on) {
				b._on = true;
				Call(b, "OnEnable");
			}
			else if (!on && b._on) {
				b._on = false;
				Call(b, "OnDisable");
			}
			if (!active) StopCoroutines(b);
		}

		internal static void RefreshTree(GameObject root)
		{
			foreach (GameObject go in Tree(root))
				foreach (Component c in go._components.ToArray())
					if (c is MonoBehaviour) Refresh((MonoBehaviour)c);
		}

		internal static void StopCoroutines(MonoBehaviour b)
		{
			foreach (Coroutine c in coroutines)
				if (c._owner == b) c._done = true;
			coroutines.RemoveAll(c => c._owner == b);
		}

		internal static List<GameObject> Tree(GameObject root)
		{
			List<GameObject> all = new List<GameObject> { root };
			for (int i = 0; i < all.Count; i++)
				foreach (Transform child in all[i].transform._children) all.Add(child.gameObject);
			return all;
		}

		// Destroys at once: OnDisable then OnDestroy on the object's (and its children's) behaviours.
		internal static void Kill(Object o)
		{
			if (o == null) return;
			GameObject go = o as GameObject;
			Component comp = o as Component;
			if (comp is Transform) {
				Debug.LogError("Can't destroy Transform component of '" + comp.name + "'");
				return;
			}
			List<GameObject> tree = go != null ? Tree(go) : new List<GameObject>();
			List<MonoBehaviour> dying = new List<MonoBehaviour>();
			foreach (GameObject g in tree)
				foreach (Component c in g._components)
					if (c is MonoBehaviour) dying.Add((MonoBehaviour)c);
			if (comp is MonoBehaviour) dying.Add((MonoBehaviour)comp);
			try {
				foreach (MonoBehaviour b in dying)
					if (b._on) {
						b._on = false;
						Call(b, "OnDisable");
					}
				foreach (MonoBehaviour b in dying)
					if (b._awoken) Call(b, "OnDestroy");
			}
			finally {
				foreach (MonoBehaviour b in dying) StopCoroutines(b);
				o._destroyed = true;
				if (comp != null) comp.gameObject._components.Remove(comp);
				foreach (GameObject g in tree) {
					g._destroyed = true;
					foreach (Component c in g._components) c._destroyed = true;
				}
				if (go != null && go.transform._parent != null) go.transform._parent._children.Remove(go.transform);
				objects.RemoveAll(g => g._destroyed);
				behaviours.RemoveAll(b => b._destroyed);
			}
		}
	}
}
