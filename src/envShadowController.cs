/*
 * At start, sets this renderer's shadows from GameManager options: with night time on and
 * opt_nighttimeoptimum set it neither casts nor receives, otherwise casting follows
 * opt_environmentshadows.
 */
using UnityEngine;

[System.Serializable]
public class envShadowController : MonoBehaviour
{
    public void Start()
    {
         if (GameManager.opt_nighttimeoptimum && GameManager.opt_nighttime != 0)
         {
              renderer.castShadows = false;
              renderer.receiveShadows = false;
         }
         else
         {
	        if (GameManager.opt_environmentshadows)
                 renderer.castShadows = true;
    	    else
                 renderer.castShadows = false;
         }
	
    	// With night time on and no shadow support, each material's blue channel is set to 0.3,
    	// leaving red, green and alpha as they were.
    	if (GameManager.opt_nighttime != 0 && SystemInfo.supportsShadows == false)
         {
            for (int i = 0; i < renderer.materials.Length; i++)
            {
                Color color = renderer.materials[i].color;
                color.b = 0.3f;
    		    renderer.materials[i].color = color;
            }
         }
    }

    public void Main()
    {

    }
}
