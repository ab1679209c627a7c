using UnityEngine;

public class scoreMinus : MonoBehaviour {
	public static float multiplier;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other){
		if(other.gameObject.tag == "Player"){
			// The score may drop below zero; no lower bound is applied.
			scoreScript.score-=20;
		}

	}
}
