/*
 * Main-menu button for the timed submenu. Awake stores each menu item's starting local x, covering
 * the main entries and the 60, 120, 180 and 360 items plus back. On mouse release it starts
 * fly_back, unless options are open or a fly is already running. The internal getters give the
 * stored main-menu x values to other code in the assembly.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

[System.Serializable]
public class menu_Timed_Change_In : MonoBehaviour
{
	public Transform menuChallenge;
	public Transform menuTimed;
	public Transform menuCrazy;
	public Transform menuInst;
	public Transform menuScores;
	public Transform menuAbout;
	public Transform menuQuit;
	public Transform menuOpt;
	public Transform menuTimed60;
	public Transform menuTimed120;
	public Transform menuTimed180;
	public Transform menuTimed360;
	public Transform menuTimedBack;
	private float menuChallenge_x = 0f;
	private float menuTimed_x = 0f;
	private float menuCrazy_x = 0f;
	private float menuInst_x = 0f;
	private float menuScores_x = 0f;
	private float menuAbout_x = 0f;
	private float menuQuit_x = 0f;
	private float menuOpt_x = 0f;
	private float menuTimed60_x = 0f;
	private float menuTimed120_x = 0f;
	private float menuTimed180_x = 0f;
	private float menuTimed360_x = 0f;
	private float menuTimedBack_x = 0f;

	public void Awake()
	{
		// Taken in Awake, before any click has run a fly, so these are the positions set in the
		// scene.
		menuChallenge_x = menuChallenge.transform.localPosition.x;
		menuTimed_x = menuTimed.transform.localPosition.x;
		menuCrazy_x = menuCrazy.transform.localPosition.x;
		menuInst_x = menuInst.transform.localPosition.x;
		menuAbout_x = menuAbout.transform.localPosition.x;
		menuQuit_x = menuQuit.transform.localPosition.x;
		menuOpt_x = menuOpt.transform.localPosition.x;
		menuTimed60_x = menuTimed60.transform.localPosition.x;
		menuTimed120_x = menuTimed120.transform.localPosition.x;
		menuTimed180_x = menuTimed180.transform.localPosition.x;
		menuTimed360_x = menuTimed360.transform.localPosition.x;
		menuTimedBack_x = menuTimedBack.transform.localPosition.x;
	}

	public void OnMouseUp()
	{
		// Both flags must be false; a click while the options screen is open or a fly is underway
		// does nothing.
		if (!GameManager.opt_gameoptions && !GameManager.flying)
		{
			StartCoroutine(fly_back());
		}
	}

	/// <summary>
	/// Each call builds a new wrapper around this component and returns its enumerator, so repeated
	/// clicks each get a fresh sequence.
	/// </summary>
	public IEnumerator fly_back()
	{
		return new CompilerGenerated.TimedChangeInGenerator(this).GetEnumerator();
	}

	public void Main()
	{
	}

	/// <summary>
	/// Getters over the Awake values; nothing in this class writes the fields after Awake.
	/// </summary>
	internal float GetMenuOptX()
	{
		return menuOpt_x;
	}

	internal float GetMenuInstX()
	{
		return menuInst_x;
	}

	internal float GetMenuChallengeX()
	{
		return menuChallenge_x;
	}

	internal float GetMenuTimedX()
	{
		return menuTimed_x;
	}

	internal float GetMenuCrazyX()
	{
		return menuCrazy_x;
	}

	internal float GetMenuAboutX()
	{
		return menuAbout_x;
	}

	internal float GetMenuQuitX()
	{
		return menuQuit_x;
	}
}
