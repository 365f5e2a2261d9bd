/*
 * A release fires a click only when it lands over the button, the button is enabled and CanProcess
 * allows it; the click passes action and value to IF_Interface.Click, and menuID opens, as a popup
 * if popup is set, only when that returns true. A disabled button refuses presses and draws grey.
 */
using UnityEngine;

// A button: a release over it clicks, the interface's Click handler decides whether menuID opens.
[RequireComponent(typeof(Renderer))]
public class IF_ButtonColor1x1 : InputElementBase
{
	public IF_ACTION action;
	public IF_MENU_ID menuID;
	public int value;
	public bool popup;
	private bool _disabled;

	public void SetDisable(bool disable) {
		_disabled=disable;
		if(renderer!=null) {
			renderer.material.color=disable?new Color(0.5f, 0.5f, 0.5f, 1f):Color.white;
		}
	}
	public override InputElementBase Press(Vector2 position) {
		if(_disabled) {
			return null;
		}
		return base.Press(position);
	}
	public override void Release(Vector2 position, Vector2 speed) {
		bool click=!_disabled && CanProcess() && HitTest(position);
		base.Release(position, speed);
		if(click) {
			Click();
		}
	}
	public virtual void Click() {
		if(IF_Interface.Click!=null && IF_Interface.Click(action, value)) {
			IF_Menu.Activate(menuID, popup);
		}
	}
}
