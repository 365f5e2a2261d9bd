// The example host that plays the engine's part: the screen, the menu level, and touches from text commands.
using System;
using System.Globalization;
using UnityEngine;

public static class Host
{
	/// <summary>
	/// One Step follows the load request, so the first command meets a frame that has already run
	/// after the menu level was asked for.
	/// </summary>
	public static void Start() {
		EngineHost.SetScreen(1024, 768);
		EngineHost.RegisterLevel("01_menu", MenuScene.Build);
		Application.LoadLevelAsync("01_menu");
		EngineHost.Step();
	}

	// One command: tap NAME, drag NAME DX DY, wheel NAME AMOUNT, click ACTION VALUE, frames N, look.
	public static void Execute(string line) {
		// Splitting on spaces and tabs with empty entries dropped means "tap   play" gives two
		// words and a blank line gives none.
		string[] words=line.Trim().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		// Blank lines and lines starting with # return before the echo, so they leave no trace in
		// the output.
		if(words.Length==0 || words[0].StartsWith("#")) {
			return;
		}
		Console.WriteLine("> "+string.Join(" ", words));
		float a, b;
		int n;
		IF_ElementSized element;
		// Each case returns once its arguments fit; a wrong word count or an unparsable number
		// falls through break to the usage error at the end.
		switch(words[0]) {
		case "tap":
			if(words.Length==2) {
				// Target prints its own error and returns null for an unknown name, so the command
				// then does nothing and no usage line follows.
				if((element=Target(words[1]))!=null) {
					Tap(Pixel(element));
				}
				return;
			}
			break;
		case "drag":
			if(words.Length==4 && Number(words[2], out a) && Number(words[3], out b)) {
				if((element=Target(words[1]))!=null) {
					// The release keeps the move's delta: a flick, as the list's inertia expects.
					Vector2 p=Pixel(element);
					// DX and DY are world units, turned into pixels on the same scale Pixel uses;
					// with a pixelSize of 0.01, a DX of 1 moves 100 pixels.
					Vector2 d=new Vector2(a, b)/InputManager.pixelSize;
					// Each Touch steps one frame, so a drag spans three frames: press, move and
					// release.
					Touch(p, Vector2.zero, TouchPhase.Began);
					Touch(p+d, d, TouchPhase.Moved);
					Touch(p+d, d, TouchPhase.Ended);
				}
				return;
			}
			break;
		case "wheel":
			if(words.Length==3 && Number(words[2], out a)) {
				if((element=Target(words[1]))!=null) {
					EngineHost.SetScroll(Pixel(element), a);
					EngineHost.Step();
				}
				return;
			}
			break;
		case "click":
			IF_ACTION action;
			if(words.Length==3 && Enum.TryParse(words[1], true, out action) && int.TryParse(words[2], out n)) {
				// The command reuses the menu's "click" button: its action and value are
				// overwritten and it is tapped, so any IF_ACTION reaches the interface's Click
				// handler.
				IF_ButtonColor1x1 button=MenuScene.Find("click").GetComponent<IF_ButtonColor1x1>();
				// A popup takes the input before the active menu, so the button can only be
				// reached when the main menu is the one receiving it.
				IF_Menu menu=IF_Menu.activePopup!=null ? IF_Menu.activePopup : IF_Menu.active;
				if(menu==null || menu.id!=IF_MENU_ID.MAIN_MENU) {
					Console.WriteLine("error: the click button is in menu_main, and input goes to "+(menu!=null ? MenuScene.MenuName(menu.id) : "no menu"));
					return;
				}
				// The overwrite stays on the button, so a later "tap click" repeats the last
				// action and value.
				button.action=action;
				button.value=n;
				Tap(Pixel(button));
				return;
			}
			break;
		case "frames":
			if(words.Length==2 && int.TryParse(words[1], out n)) {
				// A count of zero or less runs no frame and is still accepted.
				for(int i=0; i<n; i++) {
					EngineHost.Step();
				}
				return;
			}
			break;
		case "look":
			Console.WriteLine("menu: "+(IF_Menu.active!=null ? IF_Menu.active.id.ToString() : "none"));
			Console.WriteLine("popup: "+(IF_Menu.activePopup!=null ? IF_Menu.activePopup.id.ToString() : "none"));
			Texts(IF_Menu.active);
			Texts(IF_Menu.activePopup);
			return;
		}
		Console.WriteLine("error: cannot run \""+line.Trim()+"\" (tap NAME, drag NAME DX DY, wheel NAME AMOUNT, click ACTION VALUE, frames N, look)");
	}

	/// <summary>
	/// The element is returned even when hidden; the tap then lands on whatever is drawn at that
	/// spot.
	/// </summary>
	static IF_ElementSized Target(string name) {
		GameObject go=MenuScene.Find(name);
		IF_ElementSized element=go!=null ? go.GetComponent<IF_ElementSized>() : null;
		if(element==null) {
			Console.WriteLine("error: no element named "+name);
		}
		else if(!element.gameObject.activeInHierarchy) {
			Console.WriteLine("note: "+name+" is not shown; the touch goes where it lands");
		}
		return element;
	}

	static bool Number(string word, out float value) {
		// The invariant culture makes "0.5" parse on every locale, and makes "0,5" not parse as a
		// half.
		return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	// The shown centre in screen pixels; a collapsed shop row shows only its top smallSize.
	static Vector2 Pixel(IF_ElementSized element) {
		Vector3 pos=element.transform.position;
		Vector2 center=element.GetCenter();
		// The transform sits at the centre of the top edge and y grows upward, so the centre
		// offset's y is subtracted.
		Vector2 world=new Vector2(pos.x+center.x, pos.y-center.y);
		IF_ButtonShop shop=element as IF_ButtonShop;
		IF_ButtonVideo video=element as IF_ButtonVideo;
		// An isSmall below 0.5 counts as collapsed: with the top at y 1 and smallSize 0.6, the tap
		// goes to y 0.7.
		if(shop!=null && shop.isSmall<0.5f) {
			world.y=element.transform.position.y-shop.smallSize*0.5f;
		}
		else if(video!=null && video.isSmall<0.5f) {
			world.y=element.transform.position.y-video.smallSize*0.5f;
		}
		// World units become pixels, shifted by half the screen; if dimentions is 1024x768, the
		// world origin maps to (512, 384).
		return world/InputManager.pixelSize+InputManager.dimentions*0.5f;
	}

	static void Tap(Vector2 p) {
		Touch(p, Vector2.zero, TouchPhase.Began);
		Touch(p, Vector2.zero, TouchPhase.Ended);
	}

	static void Touch(Vector2 position, Vector2 delta, TouchPhase phase) {
		// Every touch uses finger 0 and is the only touch of its frame, and each one is followed
		// by a Step.
		UnityEngine.Touch touch=new UnityEngine.Touch();
		touch.fingerId=0;
		touch.position=position;
		touch.deltaPosition=delta;
		touch.phase=phase;
		EngineHost.SetTouches(touch);
		EngineHost.Step();
	}

	static void Texts(IF_Menu menu) {
		if(menu==null) {
			return;
		}
		foreach(IF_Text text in menu.GetComponentsInChildren<IF_Text>()) {
			// Only texts whose renderer is enabled and whose object is active are printed, with
			// newlines escaped to keep one line per text.
			if(text.renderer.enabled && text.gameObject.activeInHierarchy) {
				Console.WriteLine("  "+text.name+": "+text.text.Replace("\n", "\\n"));
			}
		}
	}
}
