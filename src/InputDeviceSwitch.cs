using UnityEngine;

/// <summary>
/// The steering wheel's input state, which Car resets with the car.
/// </summary>
[System.Serializable]
public class InputDeviceSwitch : MonoBehaviour
{
	public static float internal_wheel = 0f;
	public static float internal_vert_axis = 0f;
	public static float WheelMove = 0f;
	public static float WheelDirection = 0f;
	public static float Magnitude = 1f;

	public void Main()
	{
	}
}
