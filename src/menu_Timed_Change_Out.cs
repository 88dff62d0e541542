/*
 * Timed-submenu button. Awake first stores the starting local x of every menu item, then moves the
 * five timed submenu items to local x = -2. A mouse release starts fly_out unless the options
 * screen is open or a fly is in progress. The getters return the five submenu items' stored x
 * values, which are their scene positions from before the move.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

[System.Serializable]
public class menu_Timed_Change_Out : MonoBehaviour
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
		// All x values are stored before any item is moved, so the getters for the submenu items
		// return their scene x rather than -2.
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
		// 2 * -1 is -2. Because localPosition returns a struct copy, each block copies the vector,
		// sets x and assigns it back, which keeps y and z. The same three steps repeat for the 60,
		// 120, 180, 360 and back items. For example, an item at (0.5, 0.3, 0) ends at (-2, 0.3,
		// 0).
		float off_screen = 2 * -1;
		Vector3 pos = menuTimed60.transform.localPosition;
		pos.x = off_screen;
		menuTimed60.transform.localPosition = pos;
		float off_screen1 = 2 * -1;
		Vector3 pos1 = menuTimed120.transform.localPosition;
		pos1.x = off_screen1;
		menuTimed120.transform.localPosition = pos1;
		float off_screen2 = 2 * -1;
		Vector3 pos2 = menuTimed180.transform.localPosition;
		pos2.x = off_screen2;
		menuTimed180.transform.localPosition = pos2;
		float off_screen3 = 2 * -1;
		Vector3 pos3 = menuTimed360.transform.localPosition;
		pos3.x = off_screen3;
		menuTimed360.transform.localPosition = pos3;
		float off_screen4 = 2 * -1;
		Vector3 pos4 = menuTimedBack.transform.localPosition;
		pos4.x = off_screen4;
		menuTimedBack.transform.localPosition = pos4;
	}

	public void OnMouseUp()
	{
		// Skipped while GameManager.opt_gameoptions or GameManager.flying is true, so a click
		// during the options screen or a running fly starts nothing.
		if (!GameManager.opt_gameoptions && !GameManager.flying)
		{
			StartCoroutine(fly_out());
		}
	}

	/// <summary>
	/// Returns the enumerator of a new sequence object bound to this component; StartCoroutine in
	/// OnMouseUp advances it.
	/// </summary>
	public IEnumerator fly_out()
	{
		return new CompilerGenerated.TimedChangeOutGenerator(this).GetEnumerator();
	}

	public void Main()
	{
	}

	/// <summary>
	/// The five getters return x values recorded in Awake before the items were moved to -2, and
	/// nothing in this class changes them later.
	/// </summary>
	internal float GetMenuTimed60X()
	{
		return menuTimed60_x;
	}

	internal float GetMenuTimed120X()
	{
		return menuTimed120_x;
	}

	internal float GetMenuTimed180X()
	{
		return menuTimed180_x;
	}

	internal float GetMenuTimed360X()
	{
		return menuTimed360_x;
	}

	internal float GetMenuTimedBackX()
	{
		return menuTimedBack_x;
	}
}
