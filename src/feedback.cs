using UnityEngine;

public class feedback : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnMouseDown(){
		
		// Hands the address to the platform, which opens it outside the game.
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.welleren.grand_city_runner");
	}
}
