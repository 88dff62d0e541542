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

	/// <summary>
	/// While this field has the focus, the characters typed this frame go into its text and a
	/// backspace takes the last one off.
	/// </summary>
	public void Update()
	{
		if (Typing.CanIType(who))
		{
			foreach (char c in Input.inputString)
			{
				if (c == '\b')
				{
					if (message.Length != 0)
					{
						message = message.Substring(0, message.Length - 1);
					}
				}
				else
				{
					message += c;
				}
			}
			guiText.text = message;
		}
	}

	public void Main()
	{
	}
}
