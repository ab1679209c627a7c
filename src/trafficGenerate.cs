using UnityEngine;

public class trafficGenerate : MonoBehaviour {
	Vector3 vec;
	public GameObject traffic;
public	Transform spawnPoint;
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter(Collider col){

		if(col.gameObject.tag=="Player"){

			// Each entry by a Player-tagged collider spawns one more copy.
			Instantiate(traffic,spawnPoint.position,spawnPoint.rotation);
	
		}
	}
}
