using UnityEngine;

public class coinmovement : MonoBehaviour {

	// Use this for initialization
public float speed;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Moves along local X at speed units per second, independent of frame rate.
		transform.Translate (speed * Time.deltaTime, 0, 0);
	}
}
