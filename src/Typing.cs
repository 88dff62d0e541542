/*
 * One static string, whichField, names the field that may receive typing. GotTypingFocus sets it,
 * CanIType compares a caller's name against it, and ClearTypingFocus sets it to null.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[System.Serializable]
public class Typing : MonoBehaviour
{
	public static string whichField = string.Empty;

	public static void GotTypingFocus(object which)
	{
		// The argument is coerced to string, so callers may pass any object.
		whichField = (string)RuntimeServices.Coerce(which, typeof(string));
	}

	public static bool CanIType(object me)
	{
		if (RuntimeServices.EqualityOperator(me, whichField))
		{
			return true;
		}

		return false;
	}

	public static void ClearTypingFocus()
	{
		whichField = null;
	}

	public void Main()
	{
	}
}
