using UnityEngine;
using ChartboostSDK;

public class chartboostads : MonoBehaviour {

	// Use this for initialization
	void Start () { 
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
