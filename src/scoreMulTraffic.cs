/*
 * A Player entering this trigger adds 10 to the shared scoreScript.score and shows coin2 and the
 * plus-ten image, then hides coin2 1.5 seconds later while the image stays shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class scoreMulTraffic : MonoBehaviour {
	public GameObject plusTenImage;
	public static float multiplier;
	public GameObject coin2;

	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "Player") {
			
			coin2.SetActive(true);
			scoreScript.score+=10;
			plusTenImage.SetActive(true);
			Invoke ("bonusSound", 1.5f);
		}

	}
	void bonusSound(){
		coin2.SetActive (false);
	}
}
