using UnityEngine;

public class Rotate : MonoBehaviour {
    public float speed = 1;
	/// <summary>
	/// Each Rotate keeps its own clock and angle.
	/// </summary>
	int phase = 0;
    float _time = 0;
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
