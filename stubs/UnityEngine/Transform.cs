// Stand-in for the Unity engine (UnityEngine): Transform, a translation-only hierarchy; renders nothing.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		[NonSerialized] internal Transform _parent;
		[NonSerialized] internal List<Transform> _children = new List<Transform>();
		internal Vector3 _localPosition;
		Vector3 _localScale = Vector3.one;
		Vector3 _eulerAngles;

		internal Transform()
		{
		}

		public Vector3 localPosition { get { return _localPosition; } set { _localPosition = value; } }
		public Vector3 localScale { get { return _localScale; } set { _localScale = value; } }
		public Vector3 eulerAngles { get { return _eulerAngles; } set { _eulerAngles = value; } }
		public int childCount { get { return _children.Count; } }

		/// <summary>
		/// World position here only adds up the parents' local positions and ignores their rotation
		/// and scale, unlike Unity, which applies both.
		/// </summary>
		public Vector3 position {
			get { return _parent == null ? _localPosition : _parent.position + _localPosition; }
			set { _localPosition = _parent == null ? value : value - _parent.position; }
		}

		public Transform parent {
			get { return _parent; }
			set {
				Vector3 world = position;
				if (_parent != null) _parent._children.Remove(this);
				_parent = value != null ? value : null;
				if (_parent != null) _parent._children.Add(this);
				position = world;
				EngineHost.RefreshTree(gameObject);
			}
		}

		public Transform GetChild(int index)
		{
			return _children[index];
		}

		public IEnumerator GetEnumerator()
		{
			return _children.ToArray().GetEnumerator();
		}
	}
}
