using UnityEngine;

public class repeatEnv : MonoBehaviour {
	public GameObject ground;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider col){
		if(col.gameObject.tag=="Player"){
			// Places a copy 1400 units further along negative Z; ground at z=0 yields a copy at
			// z=-1400.
			Instantiate(ground,new Vector3(ground.transform.position.x,ground.transform.position.y,ground.transform.position.z-1400),ground.transform.rotation);
		}
	}
}
