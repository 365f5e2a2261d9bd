using UnityEngine;

// A text label; there is no font rendering here, the text is kept for whoever reads it.
[RequireComponent(typeof(Renderer))]
public class IF_Text : IF_ElementSized
{
	public string text="";
	public IF_ANCHOR anchor=IF_ANCHOR.MiddleCenter;
	public IF_ANCHOR align=IF_ANCHOR.MiddleCenter;
	public Material material;
	public Color color=Color.white;
	public bool whiteAsia;
	public float scale=1;
	public bool isBig;

	public void SetText(string text) {
		this.text=text;
	}
}
