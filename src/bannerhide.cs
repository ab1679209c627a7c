using UnityEngine;
using Heyzap;

public class bannerhide : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Called from Start, so the banner is hidden as this object loads.
		HZBannerAd.Hide ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
