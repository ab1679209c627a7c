using UnityEngine;
using UnityEngine.UI;

public class CameraSwitch : MonoBehaviour
{

	public GameObject[] objects;
	public Text text;
	
	private int m_CurrentActiveObject;
	
	
	private void OnEnable()
	{
		// reset the text to say the first object
		text.text = objects[m_CurrentActiveObject].name;
	}
	
	
	public void NextCamera()
	{
		// Wraps to 0 after the last entry; with three objects the index goes 0, 1, 2, 0.
		int nextactiveobject = m_CurrentActiveObject + 1 >= objects.Length ? 0 : m_CurrentActiveObject + 1;
		
		for (int i = 0; i < objects.Length; i++)
		{
			// Exactly one object ends up active.
			objects[i].SetActive(i == nextactiveobject);
		}
		
		m_CurrentActiveObject = nextactiveobject;
		
		// set the new text display to the name of the object
		text.text = objects[m_CurrentActiveObject].name;
	}
}
