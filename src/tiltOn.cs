using UnityEngine;

public class tiltOn : MonoBehaviour {
	public leftRight low;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void OnMouseDown(){
		
		// Re-enables leftRight, resuming its horizontal axis movement every frame.
		low.enabled = true;
		
	}
}
