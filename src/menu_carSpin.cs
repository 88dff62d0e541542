/*
 * Spins the object about the world up axis at 25 degrees per second. The rotation is read from and
 * written back to GameManager.car_spin each frame, so the shared angle carries on.
 */
using UnityEngine;

[System.Serializable]
public class menu_carSpin : MonoBehaviour
{
	public void Update()
	{
		transform.rotation = GameManager.car_spin;
		transform.Rotate(Vector3.up * Time.deltaTime * 25, Space.World);
		GameManager.car_spin = transform.rotation;
	}

	public void Main()
	{
	}
}
