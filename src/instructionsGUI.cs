using UnityEngine;
using System.Collections;

/// <summary>
/// Shows the news from the game's server on the instructions screen.
/// </summary>
[System.Serializable]
public class instructionsGUI : MonoBehaviour
{
	public IEnumerator Start()
	{
		return new CompilerGenerated.InstructionsWwwGenerator(this).GetEnumerator();
	}

	internal void showNews(string news)
	{
		guiText.text = news;
	}

	public void Main()
	{
	}
}
