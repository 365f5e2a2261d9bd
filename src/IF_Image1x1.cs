/*
 * Tints the attached renderer's material, which Unity copies per renderer on first access.
 */
using UnityEngine;

[RequireComponent(typeof(Renderer))]
public class IF_Image1x1 : IF_ElementSized
{
	public void SetColor(Color color) {
		renderer.material.color=color;
	}
}
