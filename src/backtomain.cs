/*
 * Start fetches an incentivized ad so that yes can show it before loading the main menu, back
 * opens the exit panel, and no shows an interstitial and closes that panel.
 */
using UnityEngine;
using ChartboostSDK;
using Heyzap;

public class backtomain : MonoBehaviour {
	public GameObject exitGUI;
	public GameObject pausemenu;
	
	
	// Use this for initialization
	void Start () {

		
		HZIncentivizedAd.Fetch();
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void no(){
		HZInterstitialAd.Show ();
		exitGUI.SetActive (false);
		
	}
	public void yes(){

		if(HZIncentivizedAd.IsAvailable()){
			
			HZIncentivizedAd.Show();
			
		} 

		Application.LoadLevel ("mainMenu");
	 
	}
	
	public void back()
	{
		
		exitGUI.SetActive (true);
		
	}
}
