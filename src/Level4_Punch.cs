/*
 * Puts the puncher at a fixed start position, then on any trigger entry plays the root animation
 * and sets the entering root rigidbody's z velocity to -50, keeping x and y.
 */
using UnityEngine;

[System.Serializable]
public class Level4_Punch : MonoBehaviour
{
     private 			bool punching		= false;

    public void Start()
    {
    	transform.position = new Vector3(26.43706f*-1, 6.104779f*-1, 52.62513f);
    }

    public void OnTriggerEnter(Collider other)
    {
        transform.root.animation.Play();

        Vector3 vec = other.transform.root.rigidbody.velocity;
        vec.z                               = -50;
        other.transform.root.rigidbody.velocity     = vec;
    }

    public void move_puncher(object m)
    {
        // m may be anything Convert.ToSingle accepts; a local z of 10 with m 2.5 gives 7.5.
        float t = transform.localPosition.z - System.Convert.ToSingle(m);
    	Vector3 vec = transform.localPosition;
        vec.z   = t;
        transform.localPosition     = vec;
    }

    public void Main()
    {
         
    }
}
