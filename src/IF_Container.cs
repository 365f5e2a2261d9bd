using UnityEngine;

// Passes a press on to the first child element that takes it.
public class IF_Container : InputElementBase
{
	public override InputElementBase Press(Vector2 position) {
		foreach(Transform child in transform) {
			InputElementBase element=child.GetComponent<InputElementBase>();
			if(element!=null) {
				element=element.Press(position);
				if(element!=null) {
					return element;
				}
			}
		}
		return null;
	}
}
