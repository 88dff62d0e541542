/*
 * Loads the "_Scores" scene on mouse release, unless the game options screen is open.
 */
using UnityEngine;

[System.Serializable]
public class scores : MonoBehaviour
{
	public void OnMouseUp()
	{
		if (!GameManager.opt_gameoptions)
		{
			Application.LoadLevel("_Scores");
		}
	}

	public void Main()
	{
	}
}
