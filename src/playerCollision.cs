/*
 * When an object tagged Player hits this one, it starts the death animation and hit sound, then
 * 2.5 seconds later shows the lose panel, swaps cycle for camera and freezes time.
 */
using UnityEngine;

public class playerCollision : MonoBehaviour {
	public GameObject cycle;
	public GameObject losePanel;
	public GameObject camera;
	public GameObject joystick;
	public GameObject audioHit;
	public Animator anim;
	// Use this for initialization
	void Start () {
	cycle.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter(Collision col){
		if(col.gameObject.tag=="Player")
		{
			anim.SetBool ("booldead", true);
			audioHit.SetActive(true);
			// Invoke counts scaled time, so this delay would stall if timeScale were already zero.
			Invoke("youlose",2.5f);



		}
	}
	void youlose(){
		
		
		losePanel.SetActive (true);
		cycle.SetActive (false);
		camera.SetActive (true);
		joystick.SetActive (false);
		Time.timeScale =0;
		
	}
}
