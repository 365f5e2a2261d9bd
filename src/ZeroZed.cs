/*
 * Pins the object's z to 0 every frame, keeping x and y.
 */
using UnityEngine;

public class ZeroZed : MonoBehaviour {
    public ZeroZed()
    {
    }

	public void Update(){
		transform.position -= (Vector3.forward * transform.position.z);
	}
}
