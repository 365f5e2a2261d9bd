using UnityEngine;

// A laid-out interface element: size in layout pixels until Init, in world units after; its transform
// is the centre of its top edge, as the shop rows are laid out.
public class IF_ElementSized : MonoBehaviour
{
	public Vector2 size;
	protected Vector2 _center;

	public Vector2 GetCenter() {
		return _center;
	}
	public virtual void Init(Vector2 center, Vector2 size, int depth) {
		this.size=size*IF_ButtonColor3x3.UNITS_PER_PIXEL;
		_center=center+new Vector2(0, this.size.y*0.5f);
	}
	public virtual bool HitTest(Vector2 position) {
		Vector3 pos=transform.position;
		Vector2 delta=new Vector2(pos.x+_center.x, pos.y-_center.y)-position;
		return (delta.x<size.x*0.5f && delta.x>-size.x*0.5f && delta.y<size.y*0.5f && delta.y>-size.y*0.5f);
	}
}
