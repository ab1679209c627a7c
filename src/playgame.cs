using UnityEngine;
using ChartboostSDK;
using Heyzap;

public class playgame : MonoBehaviour {

	// Use this for initialization
	void Start () {
		scoreScript.score = 0;
		// timeScale is static, so a pause or loss could leave it at 0 here.
		Time.timeScale = 1;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnMouseDown(){
		
		Application.LoadLevel ("loading");

		
	}

	public void OnMouseDown2(){
		HZInterstitialAd.Show ();
		Application.LoadLevel ("mainMenu");
		
		
	}

}
