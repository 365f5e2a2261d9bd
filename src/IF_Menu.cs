/*
 * Keeps a static registry of menus and shows one at a time by id. IF_Interface.Init replaces the
 * registry with every menu in its hierarchy, all hidden, and Activate then shows one. A main
 * activation hides the previous main menu and any popup. A popup activation hides only a different
 * popup and leaves the main menu shown beneath it.
 */
using UnityEngine;
using System.Collections.Generic;

// A screen of the interface; one menu is active, one popup may show over it.
public class IF_Menu : MonoBehaviour
{
	public IF_MENU_ID id;

	public static IF_Menu active;
	public static IF_Menu activePopup;
	private static List<IF_Menu> _menus=new List<IF_Menu>();

	/// <summary>
	/// Adds menus that wake outside Register, and Contains keeps a repeated Awake from adding a
	/// duplicate.
	/// </summary>
	public void Awake() {
		if(!_menus.Contains(this)) {
			_menus.Add(this);
		}
	}
	// The interface's menus replace the registry, all hidden.
	public static void Register(IF_Menu[] menus) {
		_menus=new List<IF_Menu>(menus);
		active=null;
		activePopup=null;
		foreach(IF_Menu menu in menus) {
			menu.gameObject.SetActive(false);
		}
	}
	public static IF_Menu Find(IF_MENU_ID id) {
		foreach(IF_Menu menu in _menus) {
			if(menu!=null && menu.id==id) {
				return menu;
			}
		}
		return null;
	}
	public static void Activate(IF_MENU_ID id, bool popup=false) {
		// Sentinel ids return at once without changing active or activePopup.
		if(id==IF_MENU_ID.UNDEFINED || id==IF_MENU_ID.NONE || id==IF_MENU_ID.TOTAL) {
			return;
		}
		IF_Menu menu=Find(id);
		if(menu==null) {
			Debug.Log("IF_Menu: no menu " + id);
			return;
		}
		if(activePopup!=null && activePopup!=menu) {
			activePopup.gameObject.SetActive(false);
		}
		activePopup=null;
		if(popup) {
			activePopup=menu;
		}
		else {
			if(active!=null && active!=menu) {
				active.gameObject.SetActive(false);
			}
			active=menu;
		}
		menu.gameObject.SetActive(true);
	}
}
