using UnityEngine;

public class Rotate : MonoBehaviour {
    public float speed = 1;
	/// <summary>
	/// Phase and timer are static, so every Rotate shares one clock and one angle, and each
	/// instance advances it.
	/// </summary>
	static int phase = 0;
    static float _time = 0;
    private void Update() {
		_time += Time.deltaTime * speed;
		if (_time >= 1) {
			// Steps backwards through twelve 30-degree positions, wrapping 0 to 11.
			if (--phase < 0) phase += 12; 
			transform.eulerAngles = new Vector3(0, 0, phase * 30);
			_time -= 1;
		}
    }
}
