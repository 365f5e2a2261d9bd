using UnityEngine;

// The interface root: initialises the elements of its hierarchy and opens menuID on start.
public class IF_Interface : MonoBehaviour
{
	public static ClickDelegate Click;
	public static IF_MENU_ID menuID=IF_MENU_ID.MAIN_MENU;

	public virtual void Init(Vector2 size) {
		InitElements(transform, 0);
		IF_Menu.Register(GetComponentsInChildren<IF_Menu>(true));
	}
	private void InitElements(Transform parent, int depth) {
		IF_ElementSized element=parent.GetComponent<IF_ElementSized>();
		if(element!=null) {
			element.Init(Vector2.zero, element.size, depth);
			depth++;
		}
		foreach(Transform child in parent) {
			InitElements(child, depth);
		}
	}
	public virtual void Start() {
		IF_Menu.Activate(menuID);
	}
	// An additive load keeps the menu already shown (and its popup).
	public virtual void OnLevelWasLoaded(int level) {
		if(IF_Menu.active==null || IF_Menu.active.id!=menuID) {
			IF_Menu.Activate(menuID);
		}
	}
	// There is no audio here.
	public void ClickSound(int index) {
		Debug.Log("ClickSound " + index);
	}
}
