using UnityEngine;

namespace AShim
{
	public class CollisionClass
	{
		/// <summary>
		/// The point where the segment, followed from a, first meets the box (a itself when a is
		/// inside); (NaN, NaN) when they never meet. Liang-Barsky clipping.
		/// </summary>
		public static Vector2 GetIntersect(Segment segment, Box box) {
			Vector2 d = segment.b - segment.a;
			float tIn = 0;
			float tOut = 1;
			float[] p = { -d.x, d.x, -d.y, d.y };
			float[] q = { segment.a.x - box.min.x, box.max.x - segment.a.x, segment.a.y - box.min.y, box.max.y - segment.a.y };
			for (int i = 0; i < 4; i++) {
				if (p[i] == 0) {
					// Parallel to this side: outside it means no meeting at all.
					if (q[i] < 0) {
						return new Vector2(float.NaN, float.NaN);
					}
					continue;
				}
				float t = q[i] / p[i];
				if (p[i] < 0) {
					tIn = Mathf.Max(tIn, t);
				} else {
					tOut = Mathf.Min(tOut, t);
				}
			}
			if (tIn > tOut) {
				return new Vector2(float.NaN, float.NaN);
			}
			return segment.a + d * tIn;
		}
	}
}
