using UnityEngine;

/// <summary>
/// One of the car's four wheels: its ground contact sets wheeloff, and a driven wheel on the
/// ground pushes the car along its own, steered, forward direction at the speed Car gives it.
/// </summary>
[System.Serializable]
public class Wheel : MonoBehaviour
{
	public static bool wheeloff = false;
	public float speed = 0f;
	public Car car;
	public bool driven = false;

	public void OnCollisionStay(Collision collision)
	{
		wheeloff = false;
	}

	public void OnCollisionExit(Collision collision)
	{
		wheeloff = true;
	}

	public void FixedUpdate()
	{
		if (driven && !wheeloff)
		{
			Vector3 push = transform.forward * speed;
			push.y = car.rigidbody.velocity.y;
			car.rigidbody.velocity = push;
		}
	}

	public void Main()
	{
	}
}
