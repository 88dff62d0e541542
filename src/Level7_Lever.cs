using UnityEngine;
using System.Collections;

[System.Serializable]
public class Level7_Lever : MonoBehaviour
{
     public 			Collider ignore;
     public 			GameObject gate;
     public 			GameObject leverGO;
     public 			AudioClip leverSound;
     public 			AudioClip gateSound;
     private 			bool lever			= false;
     private 			bool triggerOK		= true;

    public void Start()
    {
        // Stops the given collider from colliding with the lever's own collider.
        Physics.IgnoreCollision(ignore, collider);
    }


    public void OnTriggerEnter(Collider collision)
    {
        // triggerOK blocks new presses until the running gate coroutine re-arms it. lever picks
        // opening or closing.
        if (triggerOK)
        {
            triggerOK = false;
            if (lever == false)
            {
                leverGO.animation.Play("Lever_Down");
                audio.clip = leverSound;
                // The clip is always swapped, but sound plays only when can_sfx allows.
                if (GameManager.instance.can_sfx())
                    audio.Play();
                StartCoroutine(openGate());
            }
            else
            {
                leverGO.animation.Play("Lever_Up");
                audio.clip = leverSound;
                if (GameManager.instance.can_sfx())
                    audio.Play();
                StartCoroutine(closeGate());
            }
        }
    }

    public void OnTriggerExit(Collider collision)
    {

    }

    /// <summary>
    /// Runs about 4 seconds: 1 s, then startRising, 1.5 s, then lever is set, 1.5 s, then re-arm.
    /// lever ends true.
    /// </summary>
    public System.Collections.IEnumerator openGate()
    {
        yield return new WaitForSeconds(1);

        // Play a clank sound

        audio.clip  = gateSound;
        if (GameManager.instance.can_sfx())
        {
            audio.loop  = true;
            audio.Play();
        }

        // We start rising (the gate itself will handle the clank noise for us)

        gate.SendMessage("startRising");

        // As the gate stops this thread will pick up again

        yield return new WaitForSeconds(1.5f);

        lever               = true;

        audio.clip          = gateSound;
        if (GameManager.instance.can_sfx())
        {
            audio.loop  = true;
            audio.Play();
        }
        yield return new WaitForSeconds(1.5f);

        lever               = true;
        triggerOK           = true;
    }

    /// <summary>
    /// After 1 s it loops the gate sound and sends startClosing. 1.5 s later lever reads false and
    /// the trigger re-arms.
    /// </summary>
    public System.Collections.IEnumerator closeGate()
    {
        yield return new WaitForSeconds(1);

        // Play a clank sound

        audio.clip  = gateSound;

        if (GameManager.instance.can_sfx())
        {
            audio.loop  = true;
            audio.Play();
        }

        // We start closing (the gate itself will handle the clank noise for us)

        gate.SendMessage("startClosing");

        // As the gate stops this thread will pick up again

        yield return new WaitForSeconds(1.5f);

        lever         = false;
        triggerOK       = true;

    }


    /// <summary>
    /// The gate's own Level7_Lever, whose gate is itself, receives these two messages.
    /// </summary>
    public System.Collections.IEnumerator startRising()
    {
        return new CompilerGenerated.LeverObjectGenerator(this).GetEnumerator();
    }

    public System.Collections.IEnumerator startClosing()
    {
        return new CompilerGenerated.LeverResetGenerator(this).GetEnumerator();
    }

    public void Main()
    {
         
    }

    internal bool Lever()
    {
        return lever;
    }

    internal bool Lever(bool value)
    {
        return lever = value;
    }

    internal bool TriggerOK(bool value)
    {
        return triggerOK = value;
    }
}
