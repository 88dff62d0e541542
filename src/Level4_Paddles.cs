/*
 * When any collider enters the trigger, plays the root object's default animation and arms paddles
 * for Level4_Collider to consume.
 */
using UnityEngine;

[System.Serializable]
public class Level4_Paddles : MonoBehaviour
{
     public 			bool paddles			= false;
    public void OnTriggerEnter(Collider other)
    {
        transform.root.animation.Play();
        paddles = true;
    }

    public void Main()
    {
         
    }
}
