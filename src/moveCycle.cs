using UnityEngine;

public class moveCycle : MonoBehaviour {
	public float speed = -1f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The default speed of -1 moves backward along local Z at one unit per second.
		transform.Translate (0,0,speed * Time.deltaTime);
	}
}
