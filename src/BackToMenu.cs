/*
 * Loads the _Title scene when a click on this object is released.
 */
using System;
using UnityEngine;

[Serializable]
public class BackToMenu : MonoBehaviour {
	
	public void OnMouseUp () {
		Application.LoadLevel("_Title");
	}
	
}
