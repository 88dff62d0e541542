/*
 * Challenge-submenu button. Awake records the starting local x of all menu items, then parks the
 * three challenge submenu items at local x = -2. A mouse release starts fly_out unless the options
 * screen is open or a fly is running. The getters hand back the submenu items' original x values,
 * recorded before they were parked.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

[System.Serializable]
public class menu_Challenge_Change_Out : MonoBehaviour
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
		// Recording happens before the moves below; if the order were swapped, the three submenu x
		// values would all read -2.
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
		// localPosition returns a copy of the Vector3 struct. So the copy's x is changed and the
		// whole vector is written back, keeping y and z; assigning to .x on the property directly
		// does not compile. Here 2 * -1 gives -2.
		float off_screen = 2 * -1;
		Vector3 pos = menuChallenge1to50.transform.localPosition;
		pos.x = off_screen;
		menuChallenge1to50.transform.localPosition = pos;
		float off_screen1 = 2 * -1;
		Vector3 pos1 = menuChallengeTrick.transform.localPosition;
		pos1.x = off_screen1;
		menuChallengeTrick.transform.localPosition = pos1;
		float off_screen2 = 2 * -1;
		Vector3 pos2 = menuChallengeBack.transform.localPosition;
		pos2.x = off_screen2;
		menuChallengeBack.transform.localPosition = pos2;
	}

	public void OnMouseUp()
	{
		// While GameManager.flying is true a click is ignored, so only one fly runs at a time; the
		// same holds while opt_gameoptions is set.
		if (!GameManager.opt_gameoptions && !GameManager.flying)
		{
			StartCoroutine(fly_out());
		}
	}

	/// <summary>
	/// Wraps this component in a new sequence object and returns its enumerator for StartCoroutine.
	/// </summary>
	public IEnumerator fly_out()
	{
		return new CompilerGenerated.ChallengeChangeOutGenerator(this).GetEnumerator();
	}

	public void Main()
	{
	}

	/// <summary>
	/// These return the scene-placed x of the submenu items, not their parked -2.
	/// </summary>
	internal float GetMenuChallenge1to50X()
	{
		return menuChallenge1to50_x;
	}

	internal float GetMenuChallengeTrickX()
	{
		return menuChallengeTrick_x;
	}

	internal float GetMenuChallengeBackX()
	{
		return menuChallengeBack_x;
	}
}
