// The example host that plays the engine's part: the "01_menu" scene, built in code as Unity would load it.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class MenuScene
{
	/// <summary>
	/// Maps each name to its object; Obj fills it and refuses a second use of a name, and Build
	/// replaces it.
	/// </summary>
	static Dictionary<string, GameObject> _named=new Dictionary<string, GameObject>();

	// The named objects of the last build, inactive and destroyed ones included.
	public static GameObject Find(string name) {
		GameObject go;
		// An unknown name gives null rather than throwing.
		return _named.TryGetValue(name, out go) ? go : null;
	}

	// "menu_main", "menu_shop", ... for screens; "popup_accept", ... for the ids listed as popups.
	public static string MenuName(IF_MENU_ID id) {
		// MAIN_MENU is special-cased, since lowercasing it would give "menu_main_menu".
		if(id==IF_MENU_ID.MAIN_MENU) {
			return "menu_main";
		}
		// Enum order decides the prefix: SHOP gives "menu_shop", and ACCEPT and every id after it
		// give "popup_...", such as "popup_accept".
		return (id>=IF_MENU_ID.ACCEPT ? "popup_" : "menu_")+id.ToString().ToLowerInvariant();
	}

	public static void Build() {
		// A fresh map lets a second load reuse every name; objects from the first build are no
		// longer found by name.
		_named=new Dictionary<string, GameObject>();
		// Every root is built inactive, as a scene loads: Awake and OnEnable run when it is activated.
		GameObject camera=Root("camera");
		// An orthographic size of 3.84 is half of a 7.68-unit view height; over 768 pixels that is
		// 0.01 units a pixel, the same as IF_ButtonColor3x3.UNITS_PER_PIXEL.
		camera.AddComponent<Camera>().orthographicSize=3.84f;
		// At z -10 the camera sits in front of every element, which is built at z 0.
		camera.transform.position=new Vector3(0, 0, -10);

		// Each of these keeps (or destroys) its own object on a second load, so each is a root of its own.
		GameObject ads=Root("ads");
		// The controller is given the AdsSdk that sits on its own object.
		ads.AddComponent<AdsSdkController>().sdk=ads.AddComponent<AdsSdk>();
		GameObject revmob=Root("revmob");
		revmob.AddComponent<RevMobSdk>();
		GameObject amazon=Root("amazon");
		amazon.AddComponent<Amazon>();
		GameObject services=Root("services");
		services.AddComponent<FacebookHelper>();
		services.AddComponent<OguryInitor>();

		// Input, interface and menu logic share one root, and every menu is built as its child.
		GameObject root=Root("interface");
		root.AddComponent<GameStart>();
		root.AddComponent<InputManager>();
		InterfaceAPvDZ ui=root.AddComponent<InterfaceAPvDZ>();
		InterfaceLogicMainMenu logic=root.AddComponent<InterfaceLogicMainMenu>();
		GameObject back=Obj("back", root.transform, 0, 0);
		back.AddComponent<Renderer>();
		// The menu logic takes the backdrop's transform to work with.
		logic.back=back.transform;

		Dictionary<IF_MENU_ID, Transform> menus=new Dictionary<IF_MENU_ID, Transform>();
		// Each id from MAIN_MENU up to, but not including, TOTAL gets a menu object, a title and
		// maybe a close button, including ids that no Build step below fills.
		for(IF_MENU_ID id=IF_MENU_ID.MAIN_MENU; id<IF_MENU_ID.TOTAL; id++) {
			menus[id]=Menu(root.transform, id);
		}
		// BuildMain must run before BuildShop: it creates ui.coins with a null second slot, which
		// BuildShop fills.
		BuildMain(ui, menus[IF_MENU_ID.MAIN_MENU]);
		BuildLocation(menus[IF_MENU_ID.LOCATION]);
		BuildShop(ui, menus[IF_MENU_ID.SHOP]);
		BuildGame(ui, menus[IF_MENU_ID.GAME]);
		BuildPopups(ui, menus);

		// The interface root is switched on last, after the camera and the service objects.
		foreach(GameObject go in new GameObject[] { camera, ads, revmob, amazon, services, root }) {
			go.SetActive(true);
		}
	}

	static void BuildMain(InterfaceAPvDZ ui, Transform menu) {
		ui.coins=new IF_Text[] { Text("coins_0", menu, 3.8f, 3.7f, 200, 50, "0"), null };
		// Play carries BUTTON_SHOW toward LOCATION, and that menu opens only if the interface's
		// Click handler returns true.
		Button<IF_ButtonColor1x1>("play", menu, -2.6f, 1f, 220, 100, IF_ACTION.BUTTON_SHOW, 0, IF_MENU_ID.LOCATION);
		Transform shop=Button<IF_ButtonColor1x1>("shop", menu, 0, 1f, 220, 100, IF_ACTION.BUY_ITEMS, 0, IF_MENU_ID.SHOP).transform;
		Transform badge=Add<IF_Image1x1>("shop_badge", shop, 0.9f, 0.1f, 60, 60).transform;
		// The shop count text is a child of the badge, which is a child of the shop button, so all
		// three move together.
		ui.shopEnabledCount=new IF_Text[] { Text("shop_count_0", badge, 0, 0, 60, 60, "") };
		Transform sound=Button<IF_ButtonColor1x1>("sound", menu, 2.6f, 1f, 220, 100, IF_ACTION.SOUND_TOGGLE, 0, IF_MENU_ID.NONE).transform;
		ui.soundIcons=new IF_ImageMulti1x1[] { Add<IF_ImageMulti1x1>("sound_icon_0", sound, 0, -0.18f, 64, 64) };
		// With action NONE, this button does nothing until Host's click command rewrites its
		// action and value.
		Button<IF_ButtonColor1x1>("click", menu, 0, -2.6f, 300, 100, IF_ACTION.NONE, 0, IF_MENU_ID.NONE);
		// The secret code: three taps on the sunflower (CHEAT_CHEK finds its Cheat).
		Button<IF_ButtonColor1x1>("sunflower", menu, 2.5f, -0.5f, 200, 200, IF_ACTION.CHEAT_CHEK, 0, IF_MENU_ID.NONE).gameObject.AddComponent<Cheat>();
		ui.upgradeLabe=new IF_Text[7];
		for(int i=0; i<7; i++) {
			// The seven labels step 0.3 down from y -0.3, so label 6 sits at y -2.1.
			ui.upgradeLabe[i]=Text("upgrade_label_"+i, menu, -3.6f, -0.3f-0.3f*i, 280, 30, "");
		}
		Transform platforms=Obj("platforms", menu, 0, 0).transform;
		ui.platformGameObjects=new GameObject[16];
		// The 16 platform objects are bare objects at the group's origin, with no components.
		for(int i=0; i<16; i++) {
			ui.platformGameObjects[i]=Obj("platform_"+i, platforms, 0, 0);
		}
	}

	static void BuildLocation(Transform menu) {
		IF_ContainerLocation list=Add<IF_ContainerLocation>("location_list", menu, 0, 1.5f, 1024, 400);
		list.locationButtons=new IF_ButtonColor1x1[3];
		list.locationLocks=new IF_ImageMulti1x1[3];
		list.captionNumber=new IF_Text[3];
		for(int i=0; i<3; i++) {
			// The location buttons lie 5.12 apart on the list's local x axis, and each carries
			// CONTINUE_GAME with its location index as its value.
			IF_ButtonColor1x1 button=Button<IF_ButtonColor1x1>("location_"+i, list.transform, 5.12f*i, -0.5f, 400, 300, IF_ACTION.CONTINUE_GAME, i, IF_MENU_ID.NONE);
			list.locationButtons[i]=button;
			list.locationLocks[i]=Add<IF_ImageMulti1x1>("location_lock_"+i, button.transform, 0, -0.8f, 100, 100);
			list.captionNumber[i]=Text("location_caption_"+i, button.transform, 0, -2.4f, 200, 40, "");
		}
		list.points=new IF_Image1x1[4];
		for(int i=0; i<4; i++) {
			// The four points sit at x -0.6, -0.2, 0.2 and 0.6, under the list.
			list.points[i]=Add<IF_Image1x1>("location_point_"+i, menu, -0.6f+0.4f*i, -3f, 30, 30);
		}
	}

	static void BuildShop(InterfaceAPvDZ ui, Transform menu) {
		ui.coins[1]=Text("coins_1", menu, 3.8f, 3.7f, 200, 50, "0");
		IF_ContainerShop list=Add<IF_ContainerShop>("shop_list", menu, 0, 0, 600, 334);
		List<IF_ButtonShop> entries=new List<IF_ButtonShop>();
		// Indices 19 to 25 are skipped, so 21 rows are built and an array position no longer
		// equals the index after 18: index 26 sits at position 19.
		for(int i=0; i<28; i++) {
			if(i<19 || i>25) {
				entries.Add(Entry(list.transform, i));
			}
		}
		list.list=entries.ToArray();
		ui.shopContainer=list;
		Transform bar=Obj("shop_scroll_bar", menu, 3.4f, 0).transform;
		// The scroll thumb is a child of the bar, so the list moves it along the bar's local axis.
		list.pos=Add<IF_Image1x1>("shop_scroll", bar, 0, 0, 40, 112).transform;

		// Outside the list: the list takes every input child for an IF_ButtonShop.
		IF_ButtonVideo video=Add<IF_ButtonVideo>("video", menu, -4.05f, -0.2f, 190, 94);
		// stretchSize copies the size in layout pixels.
		video.stretchSize=video.size;
		video.centerSize=new Vector2(0.2f, 0.2f);
		video.action=IF_ACTION.AD_VIDEO_300_MONEY;
		video.buttonText=Text("video_text", video.transform, 0, -0.29f, 150, 36, "+300");
		WinLoseAnimation win=Obj("win_lose", menu, -4.05f, -1.6f).AddComponent<WinLoseAnimation>();
		win.extraCoins=Text("extra_coins", win.transform, 0, 0, 190, 40, "");
		ui.winLoseAnimation=new WinLoseAnimation[] { win };
	}

	// Rows 0-6 plants, 7-13 specs, 14-18 coin packs (never expand: their buy button sits in the row), 26-27 supers.
	static IF_ButtonShop Entry(Transform list, int index) {
		// childCount is read before the new child is added, so the rows sit 0.98 apart by build
		// order: index 26, the 20th row, lands at y -18.62.
		IF_ButtonShop entry=Add<IF_ButtonShop>("shop_entry_"+index, list, 0, -0.98f*list.childCount, 560, 222);
		Transform t=entry.transform;
		entry.index=index;
		entry.stretchSize=entry.size;
		entry.centerSize=new Vector2(0.2f, 0.2f);
		// The texture holds three state strips, each a third of its height: normal from 0,
		// inactive from 0.33 and disabled from 0.66.
		entry.rect=new Rect(0, 0, 1, 0.33f);
		entry.inactiveRect=new Rect(0, 0.33f, 1, 0.33f);
		entry.disabledRect=new Rect(0, 0.66f, 1, 0.33f);
		entry.icon=Add<IF_ImageMulti1x1>("shop_icon_"+index, t, -2.3f, -0.1f, 74, 74);
		entry.locked=Add<IF_ImageMulti1x1>("shop_locked_"+index, t, -2.3f, -0.1f, 74, 74);
		// The locked icon shows frame 1 at the same spot as the item icon.
		entry.locked.index=1;
		entry.soldOut=Add<IF_ImageMulti1x1>("shop_sold_out_"+index, t, 2f, -0.1f, 74, 74);
		entry.arrow=Add<IF_ImageMulti1x1>("shop_arrow_"+index, t, 2.5f, -0.27f, 40, 40);
		entry.caption=Text("shop_caption_"+index, t, -0.4f, -0.1f, 300, 36, "");
		entry.description=Text("shop_description_"+index, t, -0.4f, -0.5f, 300, 30, "");
		entry.price=Text("shop_price_"+index, t, 0.9f, -0.3f, 120, 36, "");
		entry.descriptionFull=Text("shop_description_full_"+index, t, -0.8f, -1f, 300, 50, "");
		// pack is true for 14 to 25, but only 14 to 18 reach here.
		bool pack=index>13 && index<26;
		// Traced: index 3 gives BUY_ITEM_PLANT with ue_list[3]; 9 gives BUY_ITEM_SPEC with 2; 16
		// gives CLAIM_MONEY with 2; 27 gives BUY_ITEM_SUPER with 1.
		IF_ACTION action=index<7 ? IF_ACTION.BUY_ITEM_PLANT : index<14 ? IF_ACTION.BUY_ITEM_SPEC : pack ? IF_ACTION.CLAIM_MONEY : IF_ACTION.BUY_ITEM_SUPER;
		int value=index<7 ? IF_ButtonShop.ue_list[index] : index<14 ? index-7 : pack ? index-14 : index-26;
		// A pack's buy button sits at y -0.2, in the row's visible top; every other buy button
		// sits at y -1, further down the row.
		entry.button=Button<IF_ButtonColor3x1>("shop_buy_"+index, t, pack ? 1.9f : 1.6f, pack ? -0.2f : -1f, 160, 52, action, value, IF_MENU_ID.NONE);
		entry.buttonText=Text("shop_buy_text_"+index, entry.button.transform, 0, -0.1f, 140, 32, "Buy");
		return entry;
	}

	static void BuildGame(InterfaceAPvDZ ui, Transform menu) {
		ui.specContainer=Obj("spec_container", menu, 0, 0).transform;
		ui.specHint=new HintBack[5];
		for(int i=0; i<5; i++) {
			// The five hints are 0.9 apart and start hidden.
			ui.specHint[i]=Add<HintBack>("spec_hint_"+i, ui.specContainer, 0.9f*i, 1f, 80, 80);
			ui.specHint[i].renderer.enabled=false;
		}
		Transform group=Obj("progress_group", Obj("progress_root", menu, 0, 3.5f).transform, -1.6f, 0).transform;
		// The two progress bars are built on top of each other at the group's origin.
		ui.progresses=new IF_Image3x1[] { Add<IF_Image3x1>("progress_0", group, 0, 0, 328, 20), Add<IF_Image3x1>("progress_1", group, 0, 0, 328, 20) };
		ui.toolbarIcon=Add<IF_ImageMulti1x1>("toolbar_icon", group, 0, 0.1f, 48, 48);
		ui.toolbarWave=Obj("toolbar_wave", group, 0, 0);
		ui.toolbarWave.AddComponent<Renderer>();
		ui.carrots=Obj("carrots", menu, 2.5f, 3.5f).AddComponent<CarrotProgress>();
		ui.carrots.icons=new IF_ImageMulti1x1[5];
		for(int i=0; i<5; i++) {
			// The five carrot icons are 0.5 apart; CarrotProgress.Init decides how many of them
			// show.
			ui.carrots.icons[i]=Add<IF_ImageMulti1x1>("carrot_"+i, ui.carrots.transform, 0.5f*i, 0, 40, 40);
		}
	}

	static void BuildPopups(InterfaceAPvDZ ui, Dictionary<IF_MENU_ID, Transform> menus) {
		// Each popup's children go under the menu transform that Menu made for its id.
		Transform p=menus[IF_MENU_ID.ACCEPT];
		ui.successIcon=new IF_ImageMulti1x1[6];
		for(int i=0; i<6; i++) {
			// The six success icons run from x -2.5 to 2.5 in steps of 1.
			ui.successIcon[i]=Add<IF_ImageMulti1x1>("success_icon_"+i, p, -2.5f+i, 2.4f, 80, 80);
		}
		ui.successText=new IF_Text[3];
		for(int i=0; i<3; i++) {
			ui.successText[i]=Text("success_text_"+i, p, 0, 1.2f-0.5f*i, 600, 40, "");
		}
		ui.successBack=Button<IF_ButtonColor1x1>("success_back", p, 0, -1.5f, 300, 100, IF_ACTION.NONE, 0, IF_MENU_ID.MAIN_MENU);

		p=menus[IF_MENU_ID.NOT_ENOUGHT];
		ui.notEnoughText=Text("not_enough_text", p, 0, 1f, 700, 80, "");
		ui.notEnoughBuy=Button<IF_ButtonColor3x1>("not_enough_buy", p, -1.5f, -1f, 300, 100, IF_ACTION.BUY_COINS, 0, IF_MENU_ID.NONE);
		Text("not_enough_buy_text", ui.notEnoughBuy.transform, 0, -0.3f, 260, 40, "Buy coins");
		// Close sends FORWARD with the value -1, and its target is SHOP, not the main menu.
		ui.notEnoughClose=Button<IF_ButtonColor1x1>("not_enough_close", p, 1.5f, -1f, 300, 100, IF_ACTION.FORWARD, -1, IF_MENU_ID.SHOP);

		p=menus[IF_MENU_ID.CANCEL_PURCHASE];
		ui.failTexts=new IF_Text[] { Text("fail_text_0", p, 0, 1f, 600, 40, "Purchase cancelled"), Text("fail_text_1", p, 0, 0.5f, 600, 40, "Try again later") };
		ui.failBack=Button<IF_ButtonColor1x1>("fail_back", p, 0, -1f, 300, 100, IF_ACTION.NONE, 0, IF_MENU_ID.MAIN_MENU);

		p=menus[IF_MENU_ID.not_enough_spec];
		ui.needIcon=new IF_ImageMulti1x1[2];
		ui.needText=new IF_Text[6];
		ui.needButton=new IF_ButtonColor3x1[2];
		for(int i=0; i<2; i++) {
			float x=i==0 ? -2.5f : 2.5f;
			ui.needIcon[i]=Add<IF_ImageMulti1x1>("need_icon_"+i, p, x, 2.2f, 100, 100);
			for(int j=0; j<3; j++) {
				// The text slot is i*3+j: column 0 holds 0 to 2 and column 1 holds 3 to 5; for
				// example, i 1 and j 2 give need_text_5 at x 2.5, y 0.1.
				ui.needText[i*3+j]=Text("need_text_"+(i*3+j), p, x, 0.9f-0.4f*j, 400, 36, "");
			}
			// Each need button buys a spec, with its column number as the value.
			ui.needButton[i]=Button<IF_ButtonColor3x1>("need_button_"+i, p, x, -1f, 300, 100, IF_ACTION.BUY_ITEM_SPEC, i, IF_MENU_ID.NONE);
		}

		p=menus[IF_MENU_ID.choice];
		ui.choiceIcon=Add<IF_ImageMulti1x1>("choice_icon", p, 0, 2.6f, 100, 100);
		ui.choiceCaption=Text("choice_caption", p, 0, 1.3f, 600, 40, "");
		ui.choiceDescription=Text("choice_description", p, 0, 0.8f, 600, 40, "");
		ui.choiceButtons=new IF_ButtonColor3x1[2];
		ui.choicePrices=new IF_Text[2];
		for(int i=0; i<2; i++) {
			// The choice buttons carry ID0 and ID1 as their actions, with a value of 0.
			ui.choiceButtons[i]=Button<IF_ButtonColor3x1>("choice_button_"+i, p, i==0 ? -1.5f : 1.5f, -0.5f, 300, 100, i==0 ? IF_ACTION.ID0 : IF_ACTION.ID1, 0, IF_MENU_ID.NONE);
			ui.choicePrices[i]=Text("choice_price_"+i, ui.choiceButtons[i].transform, 0, -0.3f, 260, 40, "");
		}

		p=menus[IF_MENU_ID.hints];
		ui.hints=new IF_Image1x1[11];
		for(int i=0; i<11; i++) {
			// All eleven hint images are stacked at the same spot.
			ui.hints[i]=Add<IF_Image1x1>("hint_"+i, p, 0, 2.5f, 600, 300);
		}
		ui.hintTexts=new IF_Text[] { Text("hint_text_0", p, 0, -1f, 600, 60, "Tap the special to use it") };

		p=menus[IF_MENU_ID.got_achievement];
		ui.achievementIcon=Add<IF_ImageMulti1x1>("achievement_icon", p, 0, 2.6f, 100, 100);
		ui.achievementText=new IF_Text[] { Text("achievement_text_0", p, 0, 1.3f, 600, 40, ""), Text("achievement_text_1", p, 0, 0.8f, 600, 80, "") };
		ui.socialButton=new IF_ButtonColor1x1[2];
		for(int i=0; i<2; i++) {
			ui.socialButton[i]=Button<IF_ButtonColor1x1>("social_button_"+i, p, i==0 ? -1.5f : 1.5f, -0.8f, 250, 90, IF_ACTION.NONE, 0, IF_MENU_ID.NONE);
		}
	}

	// A menu with its caption and, unless the code closes it through its own buttons, a close button
	// back to the main menu in the top-left corner.
	static Transform Menu(Transform root, IF_MENU_ID id) {
		string name=MenuName(id);
		GameObject go=Obj(name, root, 0, 0);
		go.AddComponent<IF_Menu>().id=id;
		// The suffix is the text after the first underscore, such as "shop" from "menu_shop" or
		// "main" from "menu_main", so the title and close names stay unique.
		string suffix=name.Substring(name.IndexOf('_')+1);
		// The title shows the raw enum name.
		Text("title_"+suffix, go.transform, 0, 3.7f, 500, 60, id.ToString());
		// The main menu and these three popups get no close button, because they close through
		// their own buttons.
		if(id!=IF_MENU_ID.MAIN_MENU && id!=IF_MENU_ID.ACCEPT && id!=IF_MENU_ID.NOT_ENOUGHT && id!=IF_MENU_ID.CANCEL_PURCHASE) {
			Button<IF_ButtonColor1x1>("close_"+suffix, go.transform, -4.6f, 3.7f, 80, 60, IF_ACTION.NONE, 0, IF_MENU_ID.MAIN_MENU);
		}
		return go.transform;
	}

	static GameObject Root(string name) {
		GameObject go=Obj(name, null, 0, 0);
		// The root is deactivated at once, before any component is added.
		go.SetActive(false);
		return go;
	}

	static GameObject Obj(string name, Transform parent, float x, float y) {
		// A repeated name throws partway through a build, and the objects made before it remain.
		if(_named.ContainsKey(name)) {
			throw new ArgumentException("MenuScene: two objects named "+name);
		}
		GameObject go=new GameObject(name);
		// The parent is set before the position, so x and y are local to it; a null parent makes
		// them world coordinates.
		go.transform.parent=parent;
		go.transform.localPosition=new Vector3(x, y, 0);
		_named[name]=go;
		return go;
	}

	// An element: its transform is the centre of its top edge, its size in layout pixels.
	static T Add<T>(string name, Transform parent, float x, float y, float width, float height) where T : IF_ElementSized {
		T element=Obj(name, parent, x, y).AddComponent<T>();
		// The size is stored as given, in layout pixels.
		element.size=new Vector2(width, height);
		return element;
	}

	static IF_Text Text(string name, Transform parent, float x, float y, float width, float height, string text) {
		IF_Text label=Add<IF_Text>(name, parent, x, y, width, height);
		label.text=text;
		return label;
	}

	/// <summary>
	/// The constraint lets the 3x1 buttons and their subclasses share this setup.
	/// </summary>
	static T Button<T>(string name, Transform parent, float x, float y, float width, float height, IF_ACTION action, int value, IF_MENU_ID menuID) where T : IF_ButtonColor1x1 {
		T button=Add<T>(name, parent, x, y, width, height);
		button.action=action;
		button.value=value;
		button.menuID=menuID;
		return button;
	}
}
