using UnityEngine;

// A horizontally stretched bar.
[RequireComponent(typeof(Renderer))]
public class IF_Image3x1 : IF_ElementSized
{
	// Moves the left end (left), keeping the right edge in place, or the right end, keeping the left edge.
	public void SetNewWidth(float width, bool left) {
		float delta=width-size.x;
		_center.x+=left?-delta*0.5f:delta*0.5f;
		size.x=width;
	}
}
