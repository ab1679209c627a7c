using UnityEngine;

public class destroyCoin : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision col) {
	
		// Destroy takes effect at frame end, so the name check below still works.
		Destroy (col.gameObject);
		if(col.gameObject.name == "coin"){
		
			Destroy(gameObject);
		}
		
	}
}
