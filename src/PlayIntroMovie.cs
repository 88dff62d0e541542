using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
[RequireComponent (typeof(GUITexture))] 
[RequireComponent (typeof(AudioSource))] 
public class PlayIntroMovie : MonoBehaviour {
	
	public string levelToLoad;
	public float levelLoadDelay;
	public GUITexture demo;
	public int countdown = 0;
	
	public void Start () 
	{
		//Play the attached movie.
		((MovieTexture)GetComponent<GUITexture>().texture).Play();
		//Play the attached audio.
		GetComponent<AudioSource>().Play();
		//Wait for the audio to finish playing and then pause for a few seconds.
		StartCoroutine(WaitForAudioToFinish());
	}
	
	public void Update () 
	{
		// Mouse button, Enter, Return and Escape all skip ahead to the state the coroutine reaches
		// after the audio: audio stopped, demo object shown and buttons enabled.
		if(Input.GetKey("mouse 0"))
		{
		    countdown = 1;
			demo.gameObject.active = true;
			GetComponent<AudioSource>().Stop();
		};
		if(Input.GetKey("enter"))
		{
		    countdown = 1;
			demo.gameObject.active = true;
			GetComponent<AudioSource>().Stop();
		};
		if(Input.GetKey("return"))
		{
		    countdown = 1;
			demo.gameObject.active = true;
			GetComponent<AudioSource>().Stop();
		};
		if(Input.GetKey("escape"))
		{
		    countdown = 1;
			demo.gameObject.active = true;
			GetComponent<AudioSource>().Stop();
		};
	}
	
	
	public void OnGUI () {
	    // The buttons appear only once countdown is set, by a skip key or by the end of the audio
	    // plus levelLoadDelay.
	    if (countdown > 0) 
		{
	        if(GUI.Button(new Rect(
				Screen.width/2-150,
				Screen.height - 60,
				100,
				30),
			    "Lets Go!"))
 			    Application.LoadLevel(levelToLoad);
	        if(GUI.Button(new Rect(
				Screen.width/2,
				Screen.height - 60,
				180,
				30),
			    "Studio Website"))
 			    Application.OpenURL("http://studio.example/"); 	
		}
	}
	
	// Wait for the audio to finish playing and then wait for the specified number of seconds.
	public IEnumerator WaitForAudioToFinish() {
		// Checks once per frame; the levelLoadDelay wait starts only after the audio stops.
		while (GetComponent<AudioSource>().isPlaying)
			yield return null;
				
		yield return new WaitForSeconds(levelLoadDelay);
		
		GetComponent<AudioSource>().Stop();
		
		countdown = 1;
		
		demo.gameObject.active = true;
        
	}
	
}
