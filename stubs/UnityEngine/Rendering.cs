// Stand-in for the Unity engine (UnityEngine): Renderer, Material, Texture, Mesh, MeshFilter, Camera as plain data; renders nothing.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		internal Material _material;

		/// <summary>
		/// Unlike Unity, reading this never copies a shared material, so a material assigned to two
		/// renderers stays one object and a change through either shows in both.
		/// </summary>
		public Material material {
			get {
				if (_material == null) _material = new Material();
				return _material;
			}
			set { _material = value; }
		}
	}

	public class Material : Object
	{
		Dictionary<string, Vector2> _offsets = new Dictionary<string, Vector2>();
		public Texture mainTexture;
		public Vector2 mainTextureScale = Vector2.one;
		public Color color = Color.white;

		public Material()
		{
		}

		public Material(Material source)
		{
			_name = source._name;
			_offsets = new Dictionary<string, Vector2>(source._offsets);
			mainTexture = source.mainTexture;
			mainTextureScale = source.mainTextureScale;
			color = source.color;
		}

		public Vector2 mainTextureOffset {
			get { return GetTextureOffset("_MainTex"); }
			set { SetTextureOffset("_MainTex", value); }
		}

		public Vector2 GetTextureOffset(string propertyName)
		{
			Vector2 v;
			return _offsets.TryGetValue(propertyName, out v) ? v : Vector2.zero;
		}

		public void SetTextureOffset(string propertyName, Vector2 offset)
		{
			_offsets[propertyName] = offset;
		}
	}

	public class Texture : Object
	{
		internal Texture(string name)
		{
			_name = name;
		}
	}

	public class Mesh : Object
	{
		Vector3[] _vertices = new Vector3[0];
		Vector2[] _uv = new Vector2[0];
		int[] _triangles = new int[0];

		public Vector3[] vertices { get { return (Vector3[])_vertices.Clone(); } set { _vertices = (Vector3[])value.Clone(); } }
		public Vector2[] uv { get { return (Vector2[])_uv.Clone(); } set { _uv = (Vector2[])value.Clone(); } }
		public int[] triangles { get { return (int[])_triangles.Clone(); } set { _triangles = (int[])value.Clone(); } }

		internal Mesh Copy()
		{
			Mesh m = new Mesh();
			m._name = _name;
			m._vertices = _vertices;
			m._uv = _uv;
			m._triangles = _triangles;
			return m;
		}
	}

	public class MeshFilter : Component
	{
		internal Mesh _mesh;

		public Mesh mesh {
			get {
				if (_mesh == null) _mesh = new Mesh();
				return _mesh;
			}
			set { _mesh = value; }
		}
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;

		/// <summary>
		/// Takes the first enabled camera on any active object, with no check for the MainCamera
		/// tag that Unity requires.
		/// </summary>
		public static Camera main {
			get {
				foreach (GameObject go in EngineHost.objects) {
					Camera c = go && go.activeInHierarchy ? go.GetComponent<Camera>() : null;
					if (c != null && c.enabled) return c;
				}
				return null;
			}
		}
	}
}
