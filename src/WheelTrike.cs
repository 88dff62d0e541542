using UnityEngine;

/// <summary>
/// One of the trike's wheels: its ground contact sets wheeloff.
/// </summary>
[System.Serializable]
public class WheelTrike : MonoBehaviour
{
	public static bool wheeloff = false;

	public void OnCollisionStay(Collision collision)
	{
		wheeloff = false;
	}

	public void OnCollisionExit(Collision collision)
	{
		wheeloff = true;
	}

	public void Main()
	{
	}
}
