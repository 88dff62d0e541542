/*
 * At start, keeps this object tree active only when opt_nighttime is nonzero, and forces
 * per-vertex lighting for its light under opt_forcelights.
 */
using UnityEngine;

[System.Serializable]
public class nighttimeController : MonoBehaviour
{
    public void Start()
    {
         if (GameManager.opt_nighttime != 0)
              transform.gameObject.SetActiveRecursively(true);
    	else
              transform.gameObject.SetActiveRecursively(false);

    	if (GameManager.opt_forcelights)
              light.renderMode = LightRenderMode.ForceVertex;
    }

    public void Main()
    {

    }
}
