/*
 * Spins the object about its local Z axis at 20 degrees per second in FixedUpdate.
 */
using UnityEngine;

[System.Serializable]
public class Platform_03 : MonoBehaviour
{
    public void FixedUpdate()
    {
	    transform.Rotate(Vector3.forward * Time.deltaTime * 20);
    }

    public void Main()
    {
         
    }
}
