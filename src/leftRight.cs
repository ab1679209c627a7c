using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class leftRight : MonoBehaviour {
	public float speed = 10f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The axis value lies in -1 to 1, so top speed is speed units per second.
		transform.Translate(CrossPlatformInputManager.GetAxis("Horizontal")* speed *Time.deltaTime,0,0);
	}
}
