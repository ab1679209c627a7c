using UnityEngine;

public class loadingscript : MonoBehaviour {

	// Use this for initialization

	string leveltobeloaded;
	void Start () {
		// Starts loading the named scene as soon as this object starts.
		Application.LoadLevel ("BPK_bicycle_mobile");

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
