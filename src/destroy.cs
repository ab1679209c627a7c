using UnityEngine;

public class destroy : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter(Collision col) {
		Debug.Log("sdsdsdsdsdsd");
		// Destroy takes effect at frame end, so the name is still readable below.
		Destroy (col.gameObject);

		if(col.gameObject.name == "traffic"){
		

			Destroy(gameObject);
		}
	}
}
