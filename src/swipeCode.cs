/*
 * Turns each touch into at most one swipe: once the finger is more than 40 pixels from where it
 * began, the larger axis picks the action, and hasSwiped blocks further actions until the touch
 * ends. jump lets a button fire the same Jump trigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class swipeCode : MonoBehaviour {
	private float distance;
	Touch initialTouch = new Touch();
	private bool hasSwiped;
	
	public Animator anim2;




	public void jump()
	{
		anim2.SetTrigger("Jump");

	}
	void Update () 
	{
		foreach (Touch touch in Input.touches) {
			if(touch.phase == TouchPhase.Began){
				initialTouch = touch;
			}else if(touch.phase == TouchPhase.Moved && !hasSwiped){
				// The start position minus the current one, so a leftward drag gives a positive
				// deltaX; a drag from 100 to 60 gives 40.
				float deltaX = initialTouch.position.x - touch.position.x;
				float deltaY = initialTouch.position.y - touch.position.y;
				distance = Mathf.Sqrt((deltaX*deltaX)+(deltaY*deltaY));
				bool swipedSideways = Mathf.Abs(deltaX) > Mathf.Abs (deltaY);
				
				if(distance > 40f){
					if(swipedSideways && deltaX > 0)
					{
						GetComponent<Rigidbody>().AddForce(new Vector3(300,0,0));
						
					}else if(swipedSideways && deltaX <= 0){
						GetComponent<Rigidbody>().AddForce(new Vector3(-300,0,0));
					}else if (!swipedSideways && deltaY > 0){
						transform.Rotate(new Vector3(0,0,0));

					}else if (!swipedSideways && deltaY <= 0){
						anim2.SetTrigger("Jump");
					}
					hasSwiped = true;
				}
				
			} else if(touch.phase == TouchPhase.Ended){
				this.initialTouch = new Touch();
				hasSwiped = false;
			}
		}
	}
}
