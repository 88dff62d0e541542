/*
 * Main-menu button that opens the challenge submenu. Awake records the starting local x of the
 * main-menu and challenge items. A mouse release starts the fly_back coroutine unless the options
 * screen is open or another fly is underway. The internal getters return the recorded main-menu x
 * values to other code in the assembly.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

[System.Serializable]
public class menu_Challenge_Change_In : MonoBehaviour
{
	public Transform menuChallenge;
	public Transform menuTimed;
	public Transform menuCrazy;
	public Transform menuInst;
	public Transform menuScores;
	public Transform menuAbout;
	public Transform menuQuit;
	public Transform menuOpt;
	public Transform menuChallenge1to50;
	public Transform menuChallengeTrick;
	public Transform menuChallengeBack;
	private float menuChallenge_x = 0f;
	private float menuTimed_x = 0f;
	private float menuCrazy_x = 0f;
	private float menuInst_x = 0f;
	private float menuScores_x = 0f;
	private float menuAbout_x = 0f;
	private float menuQuit_x = 0f;
	private float menuOpt_x = 0f;
	private float menuChallenge1to50_x = 0f;
	private float menuChallengeTrick_x = 0f;
	private float menuChallengeBack_x = 0f;

	public void Awake()
	{
		// These reads happen in Awake, before any click can move the items, so they hold the x
		// positions the items were placed at.
		menuChallenge_x = menuChallenge.transform.localPosition.x;
		menuTimed_x = menuTimed.transform.localPosition.x;
		menuCrazy_x = menuCrazy.transform.localPosition.x;
		menuInst_x = menuInst.transform.localPosition.x;
		menuAbout_x = menuAbout.transform.localPosition.x;
		menuQuit_x = menuQuit.transform.localPosition.x;
		menuOpt_x = menuOpt.transform.localPosition.x;
		menuChallenge1to50_x = menuChallenge1to50.transform.localPosition.x;
		menuChallengeTrick_x = menuChallengeTrick.transform.localPosition.x;
		menuChallengeBack_x = menuChallengeBack.transform.localPosition.x;
	}

	public void OnMouseUp()
	{
		// GameManager.flying blocks a second click from starting another run while one is in
		// progress. The opt_gameoptions check keeps clicks inert while the options screen is open.
		if (!GameManager.opt_gameoptions && !GameManager.flying)
		{
			StartCoroutine(fly_back());
		}
	}

	/// <summary>
	/// The returned enumerator comes from a new wrapper holding this component; StartCoroutine in
	/// OnMouseUp drives it frame by frame.
	/// </summary>
	public IEnumerator fly_back()
	{
		return new CompilerGenerated.ChallengeChangeInGenerator(this).GetEnumerator();
	}

	public void Main()
	{
	}

	/// <summary>
	/// Each getter returns an x value recorded in Awake and never changed afterwards.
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
