/*
 * Quits the application when the mouse button is released over this object.
 */
using UnityEngine;

[System.Serializable]
public class quit : MonoBehaviour
{
	public void OnMouseUp()
	{
		Application.Quit();
	}

	public void Main()
	{
	}
}
