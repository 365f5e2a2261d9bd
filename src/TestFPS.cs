/*
 * Flips which of the two objects in g is active on each new touch; the first call from Awake
 * leaves g[0] on and g[1] off.
 */
using UnityEngine;

public class TestFPS : MonoBehaviour {

	public GameObject[] g;
	public int cur = 0;

	public void Awake(){
		Switch();
	}
	
	public void Update(){
        for (int i = 0; i < Input.touchCount; i++) {
            if (Input.touches[i].phase != TouchPhase.Began)
                continue;
		    Switch();
        }
	}

	void Switch(){
		g[cur].SetActive(true);
		cur = 1 - cur;
		g[cur].SetActive(false);
	}
}
