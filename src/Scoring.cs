/*
 * Drives the HUD from static GameManager state. Start shows or hides panels by option flags and
 * game mode, Update activates power-up panels once their GameManager flags turn on, and every
 * frame DisplayScore rewrites the score texts with zero padding. Update only ever switches panels
 * on, so a panel hidden in Start stays hidden until its flag is set.
 */
using UnityEngine;

[System.Serializable]
public class Scoring : MonoBehaviour
{
     public 			GUIText rotScore;
     public 			GUIText bonScore;
     public 			GUIText bon100;
     public 			GUIText bon500;
     public 			GUIText bon5000;
     public 			GUIText bubbleScore;
     public 			GUIText ht;
     public 			GUIText ht_A;
     public 			GUIText ht_I;
     public 			GUIText sspin;
     public 			GUIText tports_left;
     public 			GameObject gui_fps;
     public 			GameObject gui_mirror;
     public 			GameObject gui_superjump;
     public 			GameObject gui_teleport;
     public 			GameObject gui_bubbleBonus;
     public 			GameObject gui_trick;

    public void Start()
    {
        if (GameManager.opt_fps)
             gui_fps.SetActiveRecursively(true);
        else
             gui_fps.SetActiveRecursively(false);	

        // gameMode is compared as a string; only "1to21" shows the bubble bonus panel, and only
        // "Trick" shows the trick panel.
        if (GameManager.gameMode == "1to21")
             gui_bubbleBonus.SetActiveRecursively(true);
        else
             gui_bubbleBonus.SetActiveRecursively(false);	
        
        if (GameManager.gameMode == "Trick")
             gui_trick.SetActiveRecursively(true);
        else
             gui_trick.SetActiveRecursively(false);

    	gui_mirror.active		= false;
    	gui_superjump.active	= false;
    	// The teleport panel and its children start hidden, so Update's check of
    	// gui_teleport.active reads false until teleporting is enabled.
    	gui_teleport.SetActiveRecursively(false);
    }

    public void Update()
    {
    	// The active check makes this run once; the count written here is replaced by
    	// DisplayScore's padded form in the same frame.
    	if (GameManager.teleportEnabled && gui_teleport.active == false)
    	{
    		gui_teleport.SetActiveRecursively(true);
    		tports_left.text		= GameManager.teleports.ToString();
    	}

    	if (GameManager.mirrorEnabled && gui_mirror.active == false)
    		gui_mirror.active = true;

    	if (GameManager.superjumpEnabled && gui_superjump.active == false)
    		gui_superjump.active = true;

        DisplayScore();
    }

    public void DisplayScore()
    {
        // "0"[0] is the character '0'; a rotScore of 1234 becomes "00001234", and longer numbers
        // are not cut.
        rotScore.text           = GameManager.rotScore.ToString().PadLeft(8, "0"[0]);
        bonScore.text           = GameManager.bonScore.ToString().PadLeft(8, "0"[0]);

        // With opt_gamebonus off, the three bonus texts keep whatever they held before.
        if (GameManager.opt_gamebonus)
        {
            bon100.text          = GameManager.bon100.ToString().PadLeft(2, "0"[0]);
            bon500.text          = GameManager.bon500.ToString().PadLeft(2, "0"[0]);
            bon5000.text         = GameManager.bon5000.ToString().PadLeft(2, "0"[0]);
        }

        ht.text                 = GameManager.hangTime.ToString().PadLeft(2, "0"[0]);

        ht_A.text               = GameManager.hangTimeA.ToString().PadLeft(2, "0"[0]);

        ht_I.text               = GameManager.hangTimeI.ToString().PadLeft(2, "0"[0]);

        sspin.text              = GameManager.superSpin.ToString().PadLeft(2, "0"[0]);

		if (GameManager.teleportEnabled)
			tports_left.text		= GameManager.teleports.ToString().PadLeft(2, "0"[0]);
		
		// The bubble score is shown without padding, and only in "1to21" mode.
		if (GameManager.gameMode == "1to21")
       	 	bubbleScore.text        = GameManager.bubbleScore.ToString();
    }

    public void Main()
    {
         
    }
}
