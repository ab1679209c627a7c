using UnityEngine;

public class quitgame : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void exitgame()
	{
		// Ignored in the editor; only a built player exits.
		Application.Quit();
	}
}
