/*
 * Spins the object about its local Z axis, the opposite way, at 17 degrees per second.
 */
using UnityEngine;

[System.Serializable]
public class Platform_02 : MonoBehaviour
{
    public void FixedUpdate()
    {
	    transform.Rotate(-Vector3.forward * Time.deltaTime * 17);
    }

    public void Main()
    {
         
    }
}
