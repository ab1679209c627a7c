using UnityEngine;
using UnityEngine.EventSystems;

public class whellie : MonoBehaviour , IPointerDownHandler, IPointerUpHandler
{
/// <summary>
/// Static, so every instance shares one pressed state that other scripts can read.
/// </summary>
public static bool pressed;


	// Use this for initialization
	void Start () {
	
	}



	
	public void OnPointerDown(PointerEventData eventData) 
	{
		pressed = true;
	}
	
	public void OnPointerUp(PointerEventData eventData) 
	{
		pressed = false;
	}

	// Update is called once per frame
	void Update () {
		if (pressed == true) {

				}

	}
}
