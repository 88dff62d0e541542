/*
 * Spins the object about its local Z axis at 31 degrees per second of physics time.
 */
using UnityEngine;

[System.Serializable]
public class Platform_01 : MonoBehaviour
{
    public void FixedUpdate()
    {
	    transform.Rotate(Vector3.forward * Time.deltaTime * 31);
    }

    public void Main()
    {
         
    }
}
