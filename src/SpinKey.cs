/*
 * Spins the object about its local Z axis at 50 degrees per second, independent of frame rate.
 */
using UnityEngine;

[System.Serializable]
public class SpinKey : MonoBehaviour
{
    public void Update()
    {
    	transform.Rotate(Vector3.forward * Time.deltaTime * 50);
    }

    public void Main()
    {
         
    }
}
