/*
 * A Player entering this trigger adds 10 to scoreScript.score and turns coin off and coinSound on,
 * then brings coin back after 2 seconds and turns coinSound off after 3.
 */
using UnityEngine;

public class scoreMultiplier : MonoBehaviour {
	public static float multiplier;
	public GameObject coinSound;
	public GameObject coin;
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter(Collider other){
		if(other.gameObject.tag == "Player"){
			scoreScript.score+=10;
			coinSound.SetActive(true);
			coin.SetActive(false);
			Invoke ("Ongameobject", 3f);
			Invoke ("coinOn", 2f);
		}
		
	}
	void Ongameobject(){
		coinSound.SetActive (false);
	}
	void coinOn(){
		coin.SetActive (true);
		
	}
}
