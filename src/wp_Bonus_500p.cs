/*
 * Draws the Bonus500p.png icon at this object's position in the Scene view.
 */
using UnityEngine;

[System.Serializable]
public class wp_Bonus_500p : MonoBehaviour
{
    public void OnDrawGizmos()
    {
        Gizmos.DrawIcon(transform.position, "Bonus500p.png");
    }

    public void Main()
    {
         
    }
}
