/*
 * Spawns a floating text label under the Enemies transform and animates it. The label pops in over
 * 0.3 s, drifts up and slightly right, then shrinks away from 2.7 s and destroys itself after 3 s.
 */
using UnityEngine;

public class PointText : MonoBehaviour {
    private float _time;

    public PointText()
    {
    }

    public static PointText Create(Vector3 position, string text) {
	    GameObject newGO = new GameObject("PointText");
	    newGO.transform.localScale = Vector3.zero;
		// Puts every label at the same fixed depth, whatever z the caller passes.
		position.z = -8.1f;
        newGO.transform.position = position;
        newGO.transform.parent = Enemies.GetTransform();
        IF_Text tx = newGO.AddComponent<IF_Text>();
        tx.text = text;
        tx.anchor = IF_ANCHOR.LowerCenter;
        tx.align = IF_ANCHOR.LowerCenter;
        tx.material = Prefabs.textMaterial;
        tx.color = Color.white;
        tx.whiteAsia = true;
	    tx.Init(Vector2.zero, Vector2.zero, 0);
	    tx.scale = 3;
	    tx.isBig = true;
        tx.SetText(text);
    	return newGO.AddComponent<PointText>();
    }

    /// <summary>
    /// Destroy self if _time > 3 sec
    /// </summary>
	public void Update() {
	    float scale = 0;
	    _time += Time.deltaTime;
	    if (_time > 3) {
	        Destroy(gameObject);
	    }
        else if (_time > 2.7f) {
	    	scale = 3 - _time;
	    	// The same curve as the pop-in, driven by the time remaining (3 - _time), so it
	    	// shrinks back to 0 at 3 s.
	    	scale = 1.3f * scale / 0.3f - 1;
	    	scale = (1 - scale * scale) / 0.91f;
	    }
		else if(_time > 0.3f) {
		    scale = 1;
            transform.localScale = Vector3.one * CONST.CHARACTER_SIZE_MULTIPLIER * 0.5f;
            // Moves 0.5 cell radius per second upward and 0.1 sideways; deltaTime keeps the speed
            // independent of frame rate.
            transform.position = transform.position + Time.deltaTime * new Vector3(0.1f, 0.5f, 0) * CONST.CELL_RADIUS;
		}
        else {
	    	scale = _time;
	    	// Maps 0–0.3 s to s running from -1 to 0.3; (1 - s²)/0.91 gives 0 at the start, peaks
	    	// near 1.1 at about 0.07 s and lands on exactly 1 at 0.3 s.
	    	scale = 1.3f * scale / 0.3f - 1;
	    	scale = (1 - scale * scale) / 0.91f;
	    }
	    transform.localScale = Vector3.one * CONST.CHARACTER_SIZE_MULTIPLIER * 0.4f * scale;
	}
}
