/*
 * Moves the object on a circle of radius amplitude, centred amplitude above its start, once every
 * 2 × period seconds; the +1 keeps it from dipping below the start height.
 */
using UnityEngine;

public class Sky : MonoBehaviour {
    public float amplitude = 0.01f;
    public float period = 0.1f;

    private float _phase;
    private Vector3 _startPosition;

    private void Start() {
        _startPosition = transform.position;
        _phase = 2 * Mathf.PI * Random.value;
    }

    private void Update() {

        float k = Time.fixedTime * Mathf.PI / period + _phase;
        transform.position = _startPosition + amplitude * new Vector3(Mathf.Cos(k), Mathf.Sin(k) + 1, 0);
    }
}
