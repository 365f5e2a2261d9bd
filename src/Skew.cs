/*
 * Makes a mesh sway by sliding vertices 1 and 2 sideways along a sine wave. A random start phase
 * keeps instances out of step.
 */
using UnityEngine;

public class Skew : MonoBehaviour {
	
    public float amplitude = 0.01f;
    public float period = 0.1f;

    private float _phase;
    private Mesh _mesh;
    private Vector3[] _vertices;

    private void Start() {
        _mesh = GetComponent<MeshFilter>().mesh;
        _vertices = _mesh.vertices;
        _phase = 2 * Mathf.PI * Random.value;
    }

    private void Update() {
        // The argument advances π per period, so a full sway takes 2 × period seconds.
        float k = amplitude * Mathf.Sin(Time.fixedTime * Mathf.PI / period + _phase);
        _vertices[1].x = 0.5f + k;
        _vertices[2].x = -0.5f + k;
        _mesh.vertices = _vertices;
    }
}
