/*
 * Draws the add.png icon at this object's position in the Scene view.
 */
using UnityEngine;

[System.Serializable]
public class wp_1to41 : MonoBehaviour
{
    public void OnDrawGizmos()
    {
        Gizmos.DrawIcon(transform.position, "add.png");
    }

    public void Main()
    {
         
    }
}
