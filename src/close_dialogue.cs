using UnityEngine;

public class close_dialogue : MonoBehaviour {

	// Use this for initialization
	public GameObject dialogbox;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Fires on a click over this object's collider, or when wired to a UI event.
	/// </summary>
	public void OnMouseDown(){
		
		dialogbox.SetActive (false);
	}
}
