using UnityEngine;

// An image showing one frame of a strip; index is the frame shown.
[RequireComponent(typeof(Renderer))]
public class IF_ImageMulti1x1 : IF_ElementSized
{
	public int index;

	public void SetIndex(int index) {
		this.index=index;
	}
}
