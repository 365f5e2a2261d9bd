using UnityEngine;

namespace AShim
{
	/// <summary>
	/// An axis-aligned box from min to max.
	/// </summary>
	public class Box
	{
		public Vector2 min;
		public Vector2 max;

		public Box(Vector2 min, Vector2 max) {
			this.min = min;
			this.max = max;
		}
	}
}
