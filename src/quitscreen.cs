/*
 * Loads the "_Quit" scene on mouse release, unless the game options screen is open.
 */
using UnityEngine;

[System.Serializable]
public class quitscreen : MonoBehaviour
{
	public void OnMouseUp()
	{
		if (!GameManager.opt_gameoptions)
		{
			Application.LoadLevel("_Quit");
		}
	}

	public void Main()
	{
	}
}
