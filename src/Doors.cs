/*
 * Swaps which of two doors stands open each time the object named camera_Main leaves this trigger,
 * running one opening and one closing coroutine side by side. Each coroutine eases its door's
 * local rotation a step per frame, toward -90 degrees on X to open or zero to close. Only
 * frontdoorclosed picks the next swap; backdoorclosed is written but not read here. Opening either
 * door hides the key object and calls GameManager.instance.change_the_view() once the swing ends,
 * and the front door also hides five HUD objects while it moves.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Doors : MonoBehaviour
{
     public 			Transform frontDoor;
     public 			Transform backDoor;
     public 			GameObject key;
    public	  GameObject inside;
    public	  GameObject outside;
     private 			bool frontdoorclosed	= false;
     private 			bool backdoorclosed	= true;
     private 			bool swapping		= false;
     private 			bool closing			= false;
     private 			float timer			= 0;
    public void OnTriggerExit(Collider other)
    {
        if (other.transform.name == "camera_Main")
        {
            // frontdoorclosed starts false, so the first exit closes the front door and opens the
            // back one.
            if (frontdoorclosed)
            {

                StartCoroutine(openFrontDoor());

                StartCoroutine(closeBackDoor());
            }
            else
            {
                StartCoroutine(closeFrontDoor());

                StartCoroutine(openBackDoor());
            }
        }
    }
    public System.Collections.IEnumerator openFrontDoor()
    {
        // The flag flips before the swing starts, so an exit during the animation already sends
        // the opposite pair.
        frontdoorclosed = false;
        Quaternion door = Quaternion.Euler(-90, 0, 0);

    	// Hide the HUD

        GameObject KeyHUD					= GameObject.Find("GUI_Key_Items");
        GameObject RotScoreHUD				= GameObject.Find("GUI_Rotational_Score");
        GameObject BonHUD					= GameObject.Find("GUI_Bonus_Score");
        GameObject BestHUD					= GameObject.Find("GUI_Ghost_Score");
        GameObject MsgHUD					= GameObject.Find("GUI_Message_Area");

        // GameObject.Find returns null when no active object has the name, so each of these HUD
        // objects must exist and be active at this point or this assignment throws.
        KeyHUD.active				= false;
        RotScoreHUD.active			= false;
        BonHUD.active				= false;
        BestHUD.active				= false;
        MsgHUD.active				= false;




        // Open the front door

        while (frontDoor.localRotation != door)
        {
            // Slerp by Time.deltaTime * 3 covers a share of the remaining angle each frame, about
            // 5% at 60 fps, so the door slows near the end; the loop ends when Unity's approximate
            // quaternion equality holds.
            frontDoor.localRotation = Quaternion.Slerp(frontDoor.localRotation, door, Time.deltaTime * 3);
            yield return null;
        }
        key.active              = false;
        swapping 				= false;

        // Change to the back view

        GameManager.instance.change_the_view();

        // The HUD comes back only after the door is fully open and the view has changed.
        KeyHUD.active               = true;
        RotScoreHUD.active			= true;
        BonHUD.active				= true;
        BestHUD.active				= true;
        MsgHUD.active				= true;
    }
    public System.Collections.IEnumerator openBackDoor()
    {
        backdoorclosed = false;
        Quaternion door = Quaternion.Euler(-90, 0, 0);

        // Open the back door

        while (backDoor.localRotation != door)
        {
            backDoor.localRotation = Quaternion.Slerp(backDoor.localRotation, door, Time.deltaTime * 3);
            yield return null;
        }
        key.active              = false;
        swapping 				= false;

        // Change to the back view

        GameManager.instance.change_the_view();
    }
    public System.Collections.IEnumerator closeFrontDoor()
    {
        frontdoorclosed = true;

        Quaternion door = Quaternion.Euler(0, 0, 0);

        // Close the front door

        while (frontDoor.localRotation != door)
        {
            frontDoor.localRotation = Quaternion.Slerp(frontDoor.localRotation, door, Time.deltaTime * 3);
            yield return null;
        }

    }
    public System.Collections.IEnumerator closeBackDoor()
    {
        backdoorclosed = true;

        Quaternion door = Quaternion.Euler(0, 0, 0);

        // Close the back door

        while (backDoor.localRotation != door)
        {
            backDoor.localRotation = Quaternion.Slerp(backDoor.localRotation, door, Time.deltaTime * 3);
            yield return null;
        }

    }

    public void Main()
    {
         
    }

    internal bool FrontDoorClosed(bool value)
    {
        return frontdoorclosed = value;
    }

    internal bool BackDoorClosed(bool value)
    {
        return backdoorclosed = value;
    }
}
