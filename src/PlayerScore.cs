/*
 * Adds elapsed seconds to a static score each frame, shows it rounded to a whole number and saves
 * it under "Score".
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerScore : MonoBehaviour
{
	public static float playerScore;
	float time;
	public Text score;
	
	void Start()
	{
		
		
	}
	
	void Update()
	{
		playerScore = playerScore + Time.deltaTime;
		
		
		score.text = string.Format("{0:0}", playerScore);
		PlayerPrefs.SetFloat("Score", playerScore);
		
		
		
	}
	
}
