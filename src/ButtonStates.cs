/*
 * Swaps this object's GUI texture to over while the mouse is on it, and back to normal when it
 * leaves.
 */
using UnityEngine;

[System.Serializable]
public class ButtonStates : MonoBehaviour
{
	public Texture normal;
	public Texture over;

	public void OnMouseEnter()
	{
		guiTexture.texture = over;
	}

	public void OnMouseExit()
	{
		guiTexture.texture = normal;
	}

	public void Main()
	{
	}
}
