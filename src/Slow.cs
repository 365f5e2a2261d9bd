/*
 * Animates a 2×2 texture sheet: Start shows one quarter, and Update cycles through all four
 * quarters every 0.5 s.
 */
using UnityEngine;

public class Slow : MonoBehaviour {
    public Slow()
    {
    }

    public static Slow Show(Vector3 pos) {
        return (Slow)Instantiate(Prefabs.slow);
    }

	public void Start(){

		renderer.material.mainTextureScale = 0.5f * Vector2.one;
	 	renderer.material.mainTextureOffset = new Vector2(0.5f, 0);
	}
    public void Update()
    {
        float time = Time.fixedTime;
        time = Mathf.Repeat(time, 0.5f);
        // n runs 0 to 3 for 0.125 s each; the offsets go (0.5,0), (0,0), (0.5,0.5), (0,0.5).
        int n = (int)((time / 0.5f) * 4);
        renderer.material.mainTextureOffset = new Vector2(1 - n % 2, n / 2) * 0.5f;
    }
    
}
