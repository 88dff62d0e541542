/*
 * On collision, if the linked Level4_Paddles has armed its paddles flag, sets the colliding root
 * rigidbody's velocity to z -20 and y 10, keeping x, then disarms the flag so each trigger gives
 * one kick.
 */
using UnityEngine;

[System.Serializable]
public class Level4_Collider : MonoBehaviour
{
    public Level4_Paddles padd;

    public void OnCollisionEnter(Collision collision)
    {
        if (padd.paddles)
        {
            Vector3 vec = collision.transform.root.rigidbody.velocity;
            vec.z   = -20;
            collision.transform.root.rigidbody.velocity     = vec;

            Vector3 vec1 = collision.transform.root.rigidbody.velocity;
            vec1.y              = 10;
            collision.transform.root.rigidbody.velocity     = vec1;

            padd.paddles = false;
        }
    }

    public void Main()
    {
         
    }
}
