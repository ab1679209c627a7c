using UnityEngine;

public class spawnMover : MonoBehaviour {
	public float speed;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Moves along local X at speed units per second; the sign of speed sets direction.
		transform.Translate (speed * Time.deltaTime, 0, 0);
	}
}
