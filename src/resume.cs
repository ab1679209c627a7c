using UnityEngine;
using ChartboostSDK;
using Heyzap;


public class resume : MonoBehaviour {
	public GameObject pausemenu;
	
	// Use this for initialization
	public string levelname;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void OnMouseDown()
	{
		HZInterstitialAd.Show ();
		// Undoes the zero time scale and the audio pause set by Pause.
		Time.timeScale = 1;
		AudioListener.pause = false;
		pausemenu.SetActive (false);
	}

	public void nextlevel(){
		
		// Stored under "savedlevel" before the load is requested.
		PlayerPrefs.SetString ("savedlevel", levelname);
		Application.LoadLevel(levelname);
	}

	

}
