using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Like SetFocus, but clears the placeholder in this object's own text.
/// </summary>
[System.Serializable]
public class SetFocusAndType : MonoBehaviour
{
	public string who = string.Empty;
	public string message = string.Empty;
	public Transform textbox_mine;
	public Transform textbox_other;
	public Texture2D text_box_on;
	public Texture2D text_box_off;
	private bool startTyping = false;

	public void OnMouseDown()
	{
		Typing.GotTypingFocus(who);

		// Clears only the prompt text, so focusing again keeps what was typed.
		if (guiText.text.IndexOf("Click here to enter ") > -1)
		{
			guiText.text = string.Empty;
		}

		textbox_mine.guiTexture.texture = text_box_on;
		textbox_other.guiTexture.texture = text_box_off;
	}

	public void Main()
	{
	}
}
