using UnityEngine;

public class swipeOn : MonoBehaviour {
	public leftRight high;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void OnMouseDown(){
		
		// Turns off leftRight, so horizontal axis input no longer moves it.
		high.enabled = false;
		
	}
}
