using System.Reflection;
using UnityEngine;

// The menu scene of the example host, started as the player sees it.
public abstract class MenuTest : GameTest
{
	protected static InterfaceAPvDZ UI { get { return InputManager.Interface; } }

	protected static IF_MENU_ID Popup { get { return IF_Menu.activePopup != null ? IF_Menu.activePopup.id : IF_MENU_ID.NONE; } }

	// The menu loaded, and the billing's init answered (two frames later).
	protected static void Start()
	{
		Host.Start();
		Frames(2);
	}

	protected static void Run(params string[] lines)
	{
		foreach (string line in lines) {
			Host.Execute(line);
		}
	}

	protected static void Frames(int count)
	{
		for (int i = 0; i < count; i++) {
			EngineHost.Step();
		}
	}

	protected static T Get<T>(string name) where T : Component
	{
		return MenuScene.Find(name).GetComponent<T>();
	}

	protected static string Text(string name)
	{
		return Get<IF_Text>(name).text;
	}

	protected static int Index(string name)
	{
		return Get<IF_ImageMulti1x1>(name).index;
	}

	// Line of a ShopDesc row's text in the current language.
	protected static string Desc(int row, int line)
	{
		return ShopDesc.list[row].description[(int)Localization_APvDZ.language].Split('\n')[line];
	}

	protected static string Localized(int index)
	{
		return LocalizedTexts.values[index].values[(int)Localization_APvDZ.language];
	}

	// A build setting of another platform (restored by GameTest).
	protected static void Platform(string field, object value)
	{
		typeof(APvDZ_Platform).GetField(field, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).SetValue(null, value);
	}

	protected static void Points(int location, int level)
	{
		GameLogic.curentLocationNumber = location;
		GameLogic.curentLevelNumber = level;
		APvDZ_Progress.AddPoints(100);
		GameLogic.curentLocationNumber = GameLogic.curentLevelNumber = 0;
	}

	// A touch down and up at a world position.
	protected static void TapAt(float x, float y)
	{
		TouchAt(new Vector2(x, y), TouchPhase.Began);
		TouchAt(new Vector2(x, y), TouchPhase.Ended);
	}

	// One touch at a world position, then a frame.
	protected static void TouchAt(Vector2 world, TouchPhase phase)
	{
		Touch touch = new Touch();
		touch.position = world / InputManager.pixelSize + InputManager.dimentions * 0.5f;
		touch.phase = phase;
		EngineHost.SetTouches(touch);
		EngineHost.Step();
	}
}
