/*
 * Quits the application when the mouse button is pressed on this object.
 */
using UnityEngine;

[System.Serializable]
public class QuitButtonTwo : MonoBehaviour
{
	public void OnMouseDown()
	{
		Application.Quit();
	}

	public void Main()
	{
	}
}
