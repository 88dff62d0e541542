/*
 * At start, gives this light soft shadows when opt_realshadows is on, none otherwise, and forces
 * per-vertex lighting under opt_forcelights or opt_lowspec.
 */
using UnityEngine;

[System.Serializable]
public class lightShadowController : MonoBehaviour
{
    public void Start()
    {
         if (GameManager.opt_realshadows)
              light.shadows = LightShadows.Soft;
         else
              light.shadows = LightShadows.None;
    	
         if (GameManager.opt_forcelights || GameManager.opt_lowspec)
              light.renderMode = LightRenderMode.ForceVertex;
    }

    public void Main()
    {

    }
}
