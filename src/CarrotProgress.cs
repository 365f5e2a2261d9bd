/*
 * Counts a level's carrots as they are resolved: Init resets the counters and shows the first
 * count icons, and each Mark records a kill or an escape until count is reached.
 */
using UnityEngine;

// The carrots of a carrot level: icon frame 0 waiting, 1 killed, 2 escaped.
public class CarrotProgress : MonoBehaviour
{
	public IF_ImageMulti1x1[] icons;
	public int count;
	public int marked;
	public int kills;

	public void Init(int count)
	{
		this.count = count;
		marked = 0;
		kills = 0;
		if (icons != null)
		{
			for (int i = 0; i < icons.Length; i++)
			{
				icons[i].SetIndex(0);
				icons[i].renderer.enabled = i < count;
			}
		}
	}

	public void Mark(bool kill)
	{
		if (marked >= count)
			return;
		if (kill)
			kills++;
		if (icons != null && marked < icons.Length)
			icons[marked].SetIndex(kill ? 1 : 2);
		marked++;
	}
}
