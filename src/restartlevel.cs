using UnityEngine;
using ChartboostSDK;
using Heyzap;

public class restartlevel : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnMouseDown(){
	
	HZIncentivizedAd.Show ();
			scoreScript.score = 0;
			AudioListener.pause = false;
			Application.LoadLevel (Application.loadedLevelName);
			// timeScale is static, so this value survives the scene reload above.
			Time.timeScale = 1;



	}
}
