/*
 * Clicking pauses audio, shows the pause menu and stops scaled time, while Update keeps a smoothed
 * frame time.
 */
using UnityEngine;

public class Pause : MonoBehaviour {
	public GameObject pausemenu;
	private static string outputMessage = string.Empty;
	float deltaTime = 0.0f;
	
	public static string OutputMessage
	{
		set { outputMessage = value; }
	}
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Eases 10% toward each frame's time, so 0 becomes 0.0016 after one 0.016s frame.
		deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
		
	}
	
	public void OnMouseDown(){

		AudioListener.pause = true;
		pausemenu.SetActive(true);
		Time.timeScale = 0;

	}
	void timegap(){
		Time.timeScale = 0;
	}
}
