using UnityEngine;

// An element that takes touches; InputManager marks the element a Press returned as pressed.
public class InputElementBase : IF_ElementSized
{
	internal bool pressed;

	public virtual InputElementBase Press(Vector2 position) {
		if(enabled && gameObject.activeInHierarchy && HitTest(position)) {
			pressed=true;
			return this;
		}
		return null;
	}
	public virtual bool Move(Vector2 position) {
		return CanProcess();
	}
	public virtual void Release(Vector2 position, Vector2 speed) {
		pressed=false;
	}
	public virtual void ScrollWheel(float scrollWheel) {
	}
	public virtual void OnDisable() {
		pressed=false;
	}
	protected bool CanProcess() {
		return pressed && enabled && gameObject.activeInHierarchy;
	}
}
