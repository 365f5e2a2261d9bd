/*
 * Maps screen pixels to world units centred on the screen and routes touches and the mouse wheel
 * to interface elements. Awake derives the scale from the main camera and initialises the
 * interface with the screen size in world units. Update remembers, per finger id, the element a
 * touch began on, so that touch's Moved, Stationary, Ended and Canceled phases reach that element
 * even after the finger has left it. The wheel goes to the element hit under the mouse, without
 * pressing it.
 */
using UnityEngine;
using System.Collections.Generic;

// Sets up the screen-to-world mapping, initialises the interface and sends touches to its elements.
public class InputManager : MonoBehaviour
{
	public static InterfaceAPvDZ Interface;
	public static Vector2 dimentions;
	public static float pixelSize;

	private Dictionary<int, InputElementBase> _touched = new Dictionary<int, InputElementBase>();

	private void Awake()
	{
		Interface = GetComponent<InterfaceAPvDZ>();
		dimentions = new Vector2(Screen.width, Screen.height);
		// World units per screen pixel: with orthographic size 5 and a 1000-pixel-high screen,
		// 2*5/1000 = 0.01. With no main camera, 0.01 is used.
		pixelSize = Camera.main != null ? 2f * Camera.main.orthographicSize / Screen.height : 0.01f;
		if (Interface != null)
			Interface.Init(dimentions * pixelSize);
	}

	private void Update()
	{
		foreach (Touch touch in Input.touches)
		{
			Vector2 position = ToWorld(touch.position);
			InputElementBase element;
			_touched.TryGetValue(touch.fingerId, out element);
			switch (touch.phase)
			{
				case TouchPhase.Began:
					element = Find(position, true);
					if (element != null)
					{
						element.pressed = true;
						_touched[touch.fingerId] = element;
					}
					else
					{
						// A Began that hits nothing drops any stale entry left for a reused finger
						// id.
						_touched.Remove(touch.fingerId);
					}
					break;
				case TouchPhase.Moved:
				case TouchPhase.Stationary:
					if (element != null)
						element.Move(position);
					break;
				case TouchPhase.Ended:
				case TouchPhase.Canceled:
					_touched.Remove(touch.fingerId);
					if (element != null)
					{
						// Gives the speed in world units per second: a 10-pixel move in a 0.02 s
						// frame at 0.01 units per pixel gives 5. A zero frame time gives no speed.
						Vector2 speed = Time.deltaTime > 0 ? touch.deltaPosition * pixelSize / Time.deltaTime : Vector2.zero;
						element.Release(position, speed);
					}
					break;
			}
		}

		float wheel = Input.GetAxis("Mouse ScrollWheel");
		if (wheel != 0)
		{
			InputElementBase element = Find(ToWorld(Input.mousePosition), false);
			if (element != null)
				element.ScrollWheel(wheel);
		}
	}

	private static Vector2 ToWorld(Vector2 pixel)
	{
		// The screen centre maps to the origin: on a 1000x800 screen at 0.01, pixel (600,400)
		// becomes (1,0).
		return (pixel - dimentions * 0.5f) * pixelSize;
	}

	// The shown popup takes all input, else the active menu; its top-level elements are asked
	// front-most (last in the hierarchy) first.
	private static InputElementBase Find(Vector2 position, bool press)
	{
		IF_Menu menu = IF_Menu.activePopup != null ? IF_Menu.activePopup : IF_Menu.active;
		if (menu == null || !menu.gameObject.activeInHierarchy)
			return null;
		InputElementBase[] elements = menu.GetComponentsInChildren<InputElementBase>();
		for (int i = elements.Length - 1; i >= 0; i--)
		{
			InputElementBase element = elements[i];
			// Nested elements are skipped here. A press reaches them only if an enclosing element,
			// such as IF_Container, passes it on, and the wheel never reaches them.
			if (!element.enabled || !element.gameObject.activeInHierarchy || !IsTopLevel(element, menu.transform))
				continue;
			if (press)
			{
				element = element.Press(position);
				if (element != null)
					return element;
			}
			else if (element.HitTest(position))
			{
				return element;
			}
		}
		return null;
	}

	private static bool IsTopLevel(InputElementBase element, Transform root)
	{
		for (Transform t = element.transform.parent; t != null && t != root; t = t.parent)
		{
			if (t.GetComponent<InputElementBase>() != null)
				return false;
		}
		return true;
	}
}
