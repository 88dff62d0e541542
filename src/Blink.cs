/*
 * A blinking text prompt: this object's GUI text fades between color1 and color2 until any key is
 * pressed. Once stopped, it waits for textToWatch to become empty, then shows "i" (if useOther) or
 * "|" in its own text and starts blinking again.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

[System.Serializable]
public class Blink : MonoBehaviour
{
	public GUIText textToWatch;
	public Color color1;
	public Color color2;
	public float speed = 1f;
	public bool useOther;
	private bool direction = false;
	private float timer = 0f;
	private bool stopBlinking = false;

	public void Start()
	{
		// If the watched text already holds something when the scene starts, the prompt begins
		// stopped and stays so until that text is cleared.
		if (textToWatch.text != string.Empty)
		{
			stopBlinking = true;
		}
	}

	public void Update()
	{
		if (!stopBlinking)
		{
			if (Input.anyKey)
			{
				stopBlinking = true;
			}
			else
			{
				FadeInFadeOut();
			}
		}
		else
		{
			if (textToWatch.text == string.Empty)
			{
				if (useOther)
				{
					guiText.text = "i";
					stopBlinking = false;
				}
				else
				{
					guiText.text = "|";
					stopBlinking = false;
				}
			}
		}
	}

	public IEnumerator PlayBlinkRoutine(object t)
	{
		return new CompilerGenerated.BlinkWaitGenerator(t, this).GetEnumerator();
	}

	/// <summary>
	/// The timer ping-pongs between 0 and 1 at speed per second. With speed 1 it takes about two
	/// seconds per full cycle. Color.Lerp clamps its third argument, so a timer that overshoots 1
	/// or drops below 0 for a frame still gives color2 or color1.
	/// </summary>
	public void FadeInFadeOut()
	{
		if (!direction)
		{
			timer += Time.deltaTime * speed;
		}
		else
		{
			timer -= Time.deltaTime * speed;
		}

		if (timer >= 1)
		{
			direction = true;
		}

		if (timer <= 0)
		{
			direction = false;
		}

		guiText.material.color = Color.Lerp(color1, color2, timer);
	}

	public void Main()
	{
	}
}
