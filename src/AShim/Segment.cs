using UnityEngine;

namespace AShim
{
	/// <summary>
	/// The segment from a to b.
	/// </summary>
	public class Segment
	{
		public Vector2 a;
		public Vector2 b;

		public Segment(Vector2 a, Vector2 b) {
			this.a = a;
			this.b = b;
		}
	}
}
