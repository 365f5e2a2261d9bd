using UnityEngine;

// A button drawn as a 9-slice: a 4x4 vertex grid made of 4 corner quads (parts 0, 4, 8, 12).
[RequireComponent(typeof(MeshFilter))]
public class IF_ButtonColor3x3 : IF_ButtonColor3x1
{
	public const float UNITS_PER_PIXEL=0.01f;

	public Vector2 center=new Vector2(0.5f, 0.5f);
	public Vector2 centerSize;
	public Vector2 stretchSize;
	public Rect rect=new Rect(0, 0, 1, 1);

	protected Vector3[] _vertices;
	protected Vector2[] _uv;

	// The vertex of each grid point, row by row from the top; each quad runs bottom-left, top-left,
	// top-right, bottom-right.
	private static readonly int[] GRID=new int[] { 1, 2, 5, 6, 0, 3, 4, 7, 9, 10, 13, 14, 8, 11, 12, 15 };

	public virtual void OnEnable() {
		if(_vertices!=null) {
			AssignMesh();
		}
	}
	public override void Init(Vector2 center, Vector2 size, int depth) {
		// The fields are read: subclasses adjust size and stretchSize before calling this.
		base.Init(center, this.size, depth);
		stretchSize*=UNITS_PER_PIXEL;
		float[] xs=Split(_center.x-stretchSize.x*0.5f, stretchSize.x, this.center.x, centerSize.x);
		float[] ys=Split(-_center.y+stretchSize.y*0.5f, -stretchSize.y, this.center.y, centerSize.y);
		_vertices=new Vector3[16];
		for(int i=0; i<16; i++) {
			_vertices[GRID[i]]=new Vector3(xs[i%4], ys[i/4], 0);
		}
		_uv=new Vector2[16];
		float[] us=Split(rect.x, rect.width, this.center.x, centerSize.x);
		float[] vs=Split(rect.y, rect.height, this.center.y, centerSize.y);
		for(int i=0; i<16; i++) {
			_uv[GRID[i]]=new Vector2(us[i%4], 1-vs[i/4]);
		}
		AssignMesh();
	}
	// The four grid lines along one axis: start, the two edges of the centre band, end.
	private static float[] Split(float start, float length, float middle, float band) {
		return new float[] { start, start+length*(middle-band*0.5f), start+length*(middle+band*0.5f), start+length };
	}
	// Rect rows count from the top of the texture (part 0 at rect.y).
	protected void Set1x1MeshPartUV(Rect uvRect, int part) {
		_uv[part]=new Vector2(uvRect.xMin, 1-uvRect.yMax);
		_uv[part+1]=new Vector2(uvRect.xMin, 1-uvRect.yMin);
		_uv[part+2]=new Vector2(uvRect.xMax, 1-uvRect.yMin);
		_uv[part+3]=new Vector2(uvRect.xMax, 1-uvRect.yMax);
	}
	protected void AssignMesh() {
		int[] triangles=new int[54];
		int n=0;
		for(int row=0; row<3; row++) {
			for(int col=0; col<3; col++) {
				int tl=GRID[row*4+col], tr=GRID[row*4+col+1], bl=GRID[row*4+col+4], br=GRID[row*4+col+5];
				triangles[n++]=tl; triangles[n++]=tr; triangles[n++]=br;
				triangles[n++]=tl; triangles[n++]=br; triangles[n++]=bl;
			}
		}
		Mesh mesh=GetComponent<MeshFilter>().mesh;
		mesh.vertices=_vertices;
		mesh.uv=_uv;
		mesh.triangles=triangles;
	}
}
