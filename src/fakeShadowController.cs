/*
 * At start, hides this object and all its children when real shadows are on, and shows them
 * otherwise.
 */
using UnityEngine;

[System.Serializable]
public class fakeShadowController : MonoBehaviour
{
    public void Start()
    {
         if (GameManager.opt_realshadows)
              gameObject.SetActiveRecursively(false);
         else
              gameObject.SetActiveRecursively(true);
    }

    public void Main()
    {

    }
}
