/*
 * A sized element whose visibility toggles its required renderer.
 */
using UnityEngine;

[RequireComponent(typeof(Renderer))]
public class HintBack : IF_ElementSized
{
	public void SetVisible(bool visible)
	{
		renderer.enabled = visible;
	}
}
