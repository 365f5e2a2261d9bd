// Stand-in for the Unity engine (UnityEngine): the base of engine objects, Unity's null rule, destroy and clone; renders nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		[NonSerialized] internal bool _destroyed;
		[NonSerialized] internal string _name = "";

		public string name {
			get { Component c = this as Component; return c != null && c._gameObject != null ? c._gameObject._name : _name; }
			set { Component c = this as Component; if (c != null && c._gameObject != null) c._gameObject._name = value; else _name = value; }
		}

		static bool Alive(Object o)
		{
			return (object)o != null && !o._destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			if ((object)a == null && (object)b == null) return true;
			if ((object)b == null) return !Alive(a);
			if ((object)a == null) return !Alive(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object o)
		{
			return Alive(o);
		}

		public override bool Equals(object other)
		{
			if (other != null && !(other is Object)) return false;
			return this == (Object)other;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override string ToString()
		{
			return _destroyed ? "null" : name + " (" + GetType().FullName + ")";
		}

		public static void Destroy(Object obj)
		{
			if (obj != null) EngineHost.destroyQueue.Add(obj);
		}

		public static void DestroyImmediate(Object obj)
		{
			EngineHost.Kill(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			if (target is Component) go = ((Component)target).gameObject;
			if (go == null) return;
			Transform root = go.transform;
			while (root.parent != null) root = root.parent;
			root.gameObject._keep = true;
		}

		public static Object FindObjectOfType(Type type)
		{
			Object[] found = Find(type, true);
			return found.Length > 0 ? found[0] : null;
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			return Find(type, false);
		}

		static Object[] Find(Type type, bool first)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in EngineHost.objects.ToArray()) {
				if (!go || !go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) found.Add(go);
				foreach (Component c in go._components)
					if (type.IsInstanceOfType(c)) found.Add(c);
				if (first && found.Count > 0) break;
			}
			return found.ToArray();
		}

		// Clones a GameObject hierarchy (or a component's GameObject) with the fields Unity would serialize:
		// public fields of the game's classes, every field of the engine's own; references into the hierarchy remap.
		public static Object Instantiate(Object original)
		{
			Component comp = original as Component;
			GameObject source = comp != null ? comp.gameObject : original as GameObject;
			if (source == null) {
				Object copy = original is Material ? new Material((Material)original)
					: (Object)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
				copy._name = original._name + "(Clone)";
				return copy;
			}
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			List<Component[]> pairs = new List<Component[]>();
			GameObject clone = CloneTree(source, null, map, pairs);
			foreach (Component[] p in pairs) {
				CopyFields(p[0], p[1], map);
				// Each clone gets its own copy of the renderer's material and of the mesh, where a
				// Unity clone keeps referring to the same shared material and mesh assets.
				Renderer r = p[1] as Renderer;
				if (r != null && r._material != null) r._material = new Material(r._material);
				MeshFilter f = p[1] as MeshFilter;
				if (f != null && f._mesh != null) f._mesh = f._mesh.Copy();
			}
			clone._name = source._name + "(Clone)";
			clone.transform._localPosition = source.transform.position;
			foreach (Component[] p in pairs)
				if (p[1] is MonoBehaviour) EngineHost.behaviours.Add((MonoBehaviour)p[1]);
			foreach (Component[] p in pairs)
				if (p[1] is MonoBehaviour) EngineHost.Refresh((MonoBehaviour)p[1]);
			return comp != null ? (Object)map[comp] : clone;
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<object, object> map, List<Component[]> pairs)
		{
			GameObject go = new GameObject(source._name);
			go._activeSelf = source._activeSelf;
			map[source] = go;
			map[source.transform] = go.transform;
			if (parent != null) {
				go.transform._parent = parent;
				parent._children.Add(go.transform);
			}
			foreach (Component c in source._components) {
				Component copy = c is Transform ? go.transform : (Component)Activator.CreateInstance(c.GetType(), true);
				if (!(c is Transform)) {
					copy._gameObject = go;
					go._components.Add(copy);
				}
				map[c] = copy;
				pairs.Add(new Component[] { c, copy });
			}
			foreach (Transform child in source.transform._children)
				CloneTree(child.gameObject, go.transform, map, pairs);
			return go;
		}

		static void CopyFields(object from, object to, Dictionary<object, object> map)
		{
			for (Type t = from.GetType(); t != null && t != typeof(object); t = t.BaseType) {
				bool engine = t.Namespace == "UnityEngine";
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					// Private fields marked [SerializeField] are skipped for the game's classes
					// here, while Unity copies them along with the public ones.
					if (f.IsDefined(typeof(NonSerializedAttribute), false) || f.IsInitOnly || (!engine && !(f.IsPublic && Serialized(f.FieldType)))) continue;
					f.SetValue(to, CopyValue(f.GetValue(from), map));
				}
			}
		}

		static object CopyValue(object value, Dictionary<object, object> map)
		{
			object mapped;
			if (value == null) return null;
			if (value is Object) return map.TryGetValue(value, out mapped) ? mapped : value;
			Type t = value.GetType();
			if (t.IsArray) {
				Array source = (Array)value;
				Array copy = Array.CreateInstance(t.GetElementType(), source.Length);
				for (int i = 0; i < source.Length; i++) copy.SetValue(CopyValue(source.GetValue(i), map), i);
				return copy;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) {
				IList copy = (IList)Activator.CreateInstance(t);
				foreach (object item in (IList)value) copy.Add(CopyValue(item, map));
				return copy;
			}
			if (t.IsClass && Serialized(t)) {
				object copy = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
					? Activator.CreateInstance(t, true) : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
				CopyFields(value, copy, map);
				return copy;
			}
			return value;
		}

		static bool Serialized(Type t)
		{
			if (typeof(Delegate).IsAssignableFrom(t)) return false;
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
			if (t.IsArray) return t.GetArrayRank() == 1 && Serialized(t.GetElementType());
			if (t.IsGenericType) return t.GetGenericTypeDefinition() == typeof(List<>) && Serialized(t.GetGenericArguments()[0]);
			if (t.Namespace == "UnityEngine") return t.IsValueType;
			if (t.Namespace != null && t.Namespace.StartsWith("System")) return false;
			return !t.IsAbstract && t.IsDefined(typeof(SerializableAttribute), false);
		}
	}
}
