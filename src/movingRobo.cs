using UnityEngine;
using UnityEngine.UI;

public class movingRobo : MonoBehaviour {
	public float speed = 10f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate (Vector3.forward * Time.deltaTime * speed);
		// Set every frame, keeping the screen awake while this object runs.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
}
