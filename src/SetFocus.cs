/*
 * On a click, this object's field name becomes the typing focus through Typing. The click also
 * clears the textbox if it still shows the "Click here to enter " prompt, and lights this box's
 * texture while dimming the other's.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class SetFocus : MonoBehaviour
{
	public string who = string.Empty;
	public Transform textbox_mine;
	public Transform textbox_other;
	public Texture2D text_box_on;
	public Texture2D text_box_off;
	public Transform textbox;

	public void OnMouseDown()
	{
		Typing.GotTypingFocus(who);

		// IndexOf finds the prompt anywhere in the text, so text containing it plus more is also
		// cleared.
		if (textbox.guiText.text.IndexOf("Click here to enter ") > -1)
		{
			textbox.guiText.text = string.Empty;
		}

		textbox_mine.guiTexture.texture = text_box_on;
		textbox_other.guiTexture.texture = text_box_off;
	}

	public void Main()
	{
	}
}
