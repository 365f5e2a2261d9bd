using UnityEngine;

public class Test_1 : MonoBehaviour {
    public Test_1()
    {
    }
	// Use this for initialization
	public void Start () {
        Debug.Log("Hello, world!");
	}
	
	// Update is called once per frame
	public void Update () {
        // Logs the frame time on every frame.
        Debug.Log(Time.deltaTime);
	}
}
