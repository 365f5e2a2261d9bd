// Stand-in for the Unity engine (UnityEngine): Component, Behaviour, MonoBehaviour and coroutine waits; renders nothing.
using System;
using System.Collections;

namespace UnityEngine
{
	public class Component : Object
	{
		[NonSerialized] internal GameObject _gameObject;

		public GameObject gameObject { get { return _gameObject; } }
		public Transform transform { get { return _gameObject.transform; } }
		public Renderer renderer { get { return _gameObject.GetComponent<Renderer>(); } }

		public T GetComponent<T>()
		{
			return _gameObject.GetComponent<T>();
		}

		public Component GetComponent(Type type)
		{
			return _gameObject.GetComponent(type);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			return _gameObject.GetComponentsInChildren<T>(includeInactive);
		}
	}

	public class Behaviour : Component
	{
		bool _enabled = true;

		public bool enabled {
			get { return _enabled; }
			set {
				if (_enabled == value) return;
				_enabled = value;
				if (this is MonoBehaviour) EngineHost.Refresh((MonoBehaviour)this);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool _awoken, _on, _started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (!gameObject.activeInHierarchy) {
				Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine(this, routine);
			EngineHost.coroutines.Add(c);
			c.Advance();
			return c;
		}

		public void StopAllCoroutines()
		{
			EngineHost.StopCoroutines(this);
		}
	}

	public sealed class WaitForSeconds
	{
		internal float _seconds;

		public WaitForSeconds(float seconds)
		{
			_seconds = seconds;
		}
	}

	// A running coroutine: a stack of nested enumerators, resumed by the player loop.
	public sealed class Coroutine
	{
		internal MonoBehaviour _owner;
		internal System.Collections.Generic.Stack<IEnumerator> _stack = new System.Collections.Generic.Stack<IEnumerator>();
		internal double _wakeTime;
		internal int _wakeFrame;
		internal Coroutine _waitFor;
		internal bool _done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			_owner = owner;
			_stack.Push(routine);
		}

		internal bool Ready {
			get { return Time.frameCount >= _wakeFrame && Time._time + 1e-6 >= _wakeTime && (_waitFor == null || _waitFor._done); }
		}

		internal void Advance()
		{
			_waitFor = null;
			while (_stack.Count > 0) {
				IEnumerator top = _stack.Peek();
				if (!top.MoveNext()) {
					_stack.Pop();
					continue;
				}
				object current = top.Current;
				if (current is IEnumerator) {
					_stack.Push((IEnumerator)current);
					continue;
				}
				// Any other yielded value, such as a WWW or an AsyncOperation, only waits one
				// frame in this stub, where Unity waits until that operation has finished.
				_wakeFrame = Time.frameCount + 1;
				_wakeTime = 0;
				if (current is WaitForSeconds) _wakeTime = Time._time + ((WaitForSeconds)current)._seconds;
				if (current is Coroutine) _waitFor = (Coroutine)current;
				return;
			}
			_done = true;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public sealed class RequireComponent : Attribute
	{
		internal Type _type;

		public RequireComponent(Type requiredComponent)
		{
			_type = requiredComponent;
		}
	}
}
