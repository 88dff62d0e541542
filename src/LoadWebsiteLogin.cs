using UnityEngine;
using System.Collections;

/// <summary>
/// Asks the game's server for the latest version and offers the download when it differs.
/// </summary>
[System.Serializable]
public class LoadWebsiteLogin : MonoBehaviour
{
	public IEnumerator Start()
	{
		return new CompilerGenerated.LoadWebsiteLoginWwwGenerator(this).GetEnumerator();
	}

	public void OnMouseUp()
	{
		if (guiText.text == "New version available - Click here to download")
		{
			Application.OpenURL("http://games.example/");
		}
	}

	public void Main()
	{
	}
}
