/*
 * Drives a physics vehicle's player-facing behaviour. Update reads keys and buttons for mid-air
 * rotation, jumping, resetting, mirroring and teleporting, and FixedUpdate tracks whether the
 * vehicle is airborne, awards spin and hangtime tricks, brakes, refreshes Trick-mode counters and
 * sizes the exhaust particles. Coroutines handle the timed parts: overlay flashes, trick sounds
 * with music ducking, and the super-spin cooldown. State is shared through static GameManager
 * flags and counters, and through instance fields such as offGround, which FixedUpdate writes and
 * Update reads. The jumping, resetting, mirroring and teleporting flags are set here but never
 * cleared in this class.
 */
using System;
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;

public partial class CarTrike : MonoBehaviour
{
 /// <summary>
 /// Plays a trick sound on the hangtime source, ducking the music to 0.22 while it plays and
 /// restoring it to 0.65 afterwards. Nothing happens when can_sfx is false.
 /// </summary>
 public virtual IEnumerator playHangtime( object clip )
 {
  if (GameManager.instance.can_sfx())
  {
   // The clip arrives as object and is coerced to AudioClip at runtime. A later call swaps the
   // clip and restarts the same source, so every waiting call restores the volume once that source
   // stops.
   audio_hangtime.audio.clip = ((UnityEngine.AudioClip)(RuntimeServices.Coerce(clip, typeof(UnityEngine.AudioClip))));
   GameManager.instance.music_volume(0.22f);
   audio_hangtime.audio.Play();
   // Polls once per frame until the source stops; the music stays ducked for the clip's full
   // length.
   while (audio_hangtime.audio.isPlaying)
   {
    yield return null;
   }
   GameManager.instance.music_volume(0.65f);
  }
 }
 
 /// <summary>
 /// Each frame's input is handled in that same frame.
 /// </summary>
 public virtual void Update()
 {
  if (!GameManager.pausing && GameManager.can_start)
  {
   // Mid-air rotation only applies while offGround reports the vehicle airborne. GetKeyDown makes
   // each press a single torque impulse, not a continuous push.
   if (offGround)
   {
    if (Input.GetKey("left ctrl") || Input.GetKey("right ctrl"))
    {
     if (Input.GetKeyDown("up"))
     {
      rigidbody.AddRelativeTorque(Vector3.right * 250);
     }
     if (Input.GetKeyDown("down"))
     {
      rigidbody.AddRelativeTorque(Vector3.left * 250);
     }
     if (Input.GetKeyDown("left"))
     {
      rigidbody.AddRelativeTorque(Vector3.forward * 100);
      rigidbody.AddRelativeTorque(Vector3.down * 200);
     }
     if (Input.GetKeyDown("right"))
     {
      rigidbody.AddRelativeTorque(Vector3.back * 100);
      rigidbody.AddRelativeTorque(Vector3.up * 200);
     }
    }
   }
   // Jump needs the vehicle grounded and past the nextJump cooldown. Setting nextJump to fixedTime
   // + 1 allows at most one jump per second, and GameManager.jumping blocks repeats until something
   // else clears it.
   if (Input.GetButton("jump") && !GameManager.jumping && Time.fixedTime > nextJump && !offGround)
   {
    if (!GameManager.superjumpEnabled)
    {
     rigidbody.AddForce(Vector3.up * 3000);
    }
    else
    {
     rigidbody.AddForce(Vector3.up * 7000);
    }
    nextJump = Time.fixedTime + 1f;
    GameManager.jumping = true;
   }
   if (Input.GetButtonDown("reset") && !GameManager.resetting && Time.fixedTime > nextReset && !offGround)
   {
    // The vehicle is lifted 0.65 and nudged 0.5 forward in world space, then its roll is zeroed
    // while pitch and yaw are kept. Reset shares the one-second cooldown pattern through nextReset.
    transform.position = transform.position + new Vector3(0, 0.65f, 0.5f);
    Vector3 ResetEuler = transform.eulerAngles;
    ResetEuler.z = 0;
    transform.eulerAngles = ResetEuler;
    nextReset = Time.fixedTime + 1f;
    GameManager.resetting = true;
   }
   if (Input.GetButtonDown("mirror") && !GameManager.mirroring && GameManager.mirrorEnabled && Time.fixedTime > nextMirror)
   {
    // Keeps only the yaw and adds 180 to it, so pitch and roll are zeroed. Unlike jump and reset,
    // this does not require the vehicle to be grounded.
    transform.eulerAngles = new Vector3(0, transform.eulerAngles.y + 180, 0);
    nextMirror = Time.fixedTime + 1f;
    GameManager.mirroring = true;
   }
   if (!GameManager.teleporting)
   {
    // A press only sets the flags and spends one teleport. The move happens in the else branch on
    // the next frame, and it repeats every frame for as long as teleporting stays true.
    if (Input.GetButtonDown("teleport") && GameManager.teleports > 0 && GameManager.teleportEnabled)
    {
     GameManager.teleporting = true;
     GameManager.teleportingCam = false;
     // The teleports > 0 test keeps the checked decrement from going below zero.
     GameManager.teleports = checked(GameManager.teleports - 1);
    }
   }
   else
   {
    // Each env_choice from 1 to 10 selects a fixed destination for the root transform, and most
    // also set a fixed yaw while keeping pitch and roll. Any other value leaves the position
    // alone, but the particle still spawns and teleportingCam is still set.
    int EnvChoice = GameManager.env_choice;
    if (EnvChoice == 1)
    {
     transform.root.position = new Vector3(-22.75653f, 33.09817f, 20.30738f);
    }
    else
    if (EnvChoice == 2)
    {
     transform.root.position = new Vector3(37.47677f, 13.43068f, 11.34951f);
     transform.root.rotation = Quaternion.Euler(transform.root.rotation.eulerAngles.x, 261.0852f, transform.root.rotation.eulerAngles.z);
    }
    else
    if (EnvChoice == 3)
    {
     transform.root.position = new Vector3(-0.9911242f, 13.64527f, -28.97608f);
     transform.root.rotation = Quaternion.Euler(transform.root.rotation.eulerAngles.x, 45.42066f, transform.root.rotation.eulerAngles.z);
    }
    else
    if (EnvChoice == 4)
    {
     transform.root.position = new Vector3(7.778069f, 8.30661f, 32.73332f);
     transform.root.rotation = Quaternion.Euler(transform.root.rotation.eulerAngles.x, 185.6572f, transform.root.rotation.eulerAngles.z);
    }
    else
    if (EnvChoice == 5)
    {
     transform.root.position = new Vector3(-2.88f, 61, -1.564f);
     transform.root.rotation = Quaternion.Euler(transform.root.rotation.eulerAngles.x, 261.0852f, transform.root.rotation.eulerAngles.z);
    }
    else
    if (EnvChoice == 6)
    {
     transform.root.position = new Vector3(-53.171f, 96.474f, 23.525f);
     transform.root.rotation = Quaternion.Euler(transform.root.rotation.eulerAngles.x, 45.42066f, transform.root.rotation.eulerAngles.z);
    }
    else
    if (EnvChoice == 7)
    {
     transform.root.position = new Vector3(-51, 86.152f, 6.7f);
     transform.root.rotation = Quaternion.Euler(transform.root.rotation.eulerAngles.x, 106f, transform.root.rotation.eulerAngles.z);
    }
    else
    if (EnvChoice == 8)
    {
     transform.root.position = new Vector3(-218.228f, -25.18f, -165.91f);
     transform.root.rotation = Quaternion.Euler(transform.root.rotation.eulerAngles.x, 0, transform.root.rotation.eulerAngles.z);
    }
    else
    if (EnvChoice == 9)
    {
     transform.root.position = new Vector3(-33.79f, 12.48f, 100.9f);
     transform.root.rotation = Quaternion.Euler(transform.root.rotation.eulerAngles.x, 88, transform.root.rotation.eulerAngles.z);
    }
    else
    if (EnvChoice == 10)
    {
     transform.root.position = new Vector3(-6.14f, 71.95f, -7.344f);
     transform.root.rotation = Quaternion.Euler(transform.root.rotation.eulerAngles.x, 76, transform.root.rotation.eulerAngles.z);
    }
    // The particle spawns at this object's position after the root has moved, so it appears at the
    // destination.
    Instantiate(teleport_particle, transform.position, Quaternion.identity);
    GameManager.teleportingCam = true;
   }
  }
 }
 
 /// <summary>
 /// Air state, scoring and trick counters are all advanced per physics step.
 /// </summary>
 public virtual void FixedUpdate()
 {
  if (!GameManager.pausing)
  {
   if (GameManager.can_start)
   {
    // Airborne means wheeloff is set and flyLocked is false. On landing, the bump sound plays once
    // only if the previous step was airborne.
    if (WheelTrike.wheeloff && !flyLocked)
    {
     offGround = true;
    }
    else
    {
     if (!GameManager.opt_bumpsound && offGround && GameManager.instance.can_sfx())
     {
      bump.audio.Play();
     }
     offGround = false;
    }
    // Spin scoring needs angular speed above 3.5 rad/s, cansuperspin not locked out, and the vehicle
    // in the air. For example, 5 rad/s adds round(2.5) = 2 points per step.
    if (rigidbody.angularVelocity.magnitude > 3.5f && cansuperspin && offGround)
    {
     GameManager.rotScore = checked((int)(GameManager.rotScore + Mathf.Round(rigidbody.angularVelocity.magnitude / 2)));
     spinningTime = spinningTime + Time.deltaTime;
     // After 0.6 s of continuous fast spin, a super spin is credited. cansuperspin is cleared
     // inside showSuperSpin, so a new spin cannot start until that coroutine ends.
     if (spinningTime > 0.6f && cansuperspin)
     {
      StartCoroutine(showSuperSpin());
     }
    }
    else
    {
     spinningTime = 0;
    }
    if (offGround)
    {
     hangtime = hangtime + Time.deltaTime;
     // Thresholds run from high to low (4, 3 and 1.8 s). Each tier fires once per flight and uses
     // canHTI, canHTA and canHT as one-shot latches, so a long jump scores all three tiers.
     if ((hangtime > 4 && canHTI))
     {
      GameManager.hangTimeI = checked(GameManager.hangTimeI + 1);
      if (canHTI)
      {
       // Passes this instance's hangTimeI field as the clip. It is not the GameManager counter
       // incremented above.
       StartCoroutine(playHangtime(hangTimeI));
      }
      canHTI = false;
     }
     if ((hangtime > 3 && canHTA))
     {
      GameManager.hangTimeA = checked(GameManager.hangTimeA + 1);
      if (canHTA)
      {
       StartCoroutine(playHangtime(hangTimeA));
      }
      canHTA = false;
     }
     if ((hangtime > 1.8f && canHT))
     {
      GameManager.hangTime = checked(GameManager.hangTime + 1);
      if (canHT)
      {
       StartCoroutine(playHangtime(hangTime));
      }
      canHT = false;
     }
    }
    else
    {
     if (Input.GetButton("brake"))
     {
      // wheeloff is checked again because offGround can be false while wheeloff is set, whenever
      // flyLocked is true.
      if (!WheelTrike.wheeloff)
      {
       // Inside FixedUpdate, Time.deltaTime gives the fixed step. With a 0.02 s step the factor is
       // 0.1, so each step removes 10% of the velocity and the slowdown is exponential rather than
       // a sudden stop.
       rigidbody.velocity = Vector3.Lerp(rigidbody.velocity, new Vector3(0, 0, 0), Time.deltaTime * 5);
       // The volume is the speed itself, and AudioSource clamps it to 1, so the brake sound is at
       // full volume until the speed drops below 1.
       float BrakeVolume = Vector3.Distance(rigidbody.velocity, new Vector3(0, 0, 0));
       audio_brakes.audio.volume = BrakeVolume;
       if (!audio_brakes.audio.isPlaying && BrakeVolume > 1 && GameManager.instance.can_sfx())
       {
        audio_brakes.audio.Play();
       }
       if (BrakeVolume < 1)
       {
        audio_brakes.audio.Stop();
        audio_brakes.audio.volume = 0;
       }
      }
     }
     else
     if (audio_brakes.audio.isPlaying)
     {
      audio_brakes.audio.Stop();
     }
     // Every grounded step clears the timer and rearms all three latches, so even a brief
     // touchdown starts a new flight.
     hangtime = 0;
     canHT = true;
     canHTI = true;
     canHTA = true;
    }
   }
   // The old_* fields hold last step's counters. A rise since then triggers the matching overlay
   // flash once per increment.
   if (GameManager.gameMode == "Trick")
   {
    // Super spins only flash here, since showSuperSpin already shows the timer texture in Trick
    // mode. Each hangtime tier also calls showTrickmaster.
    if (old_superspin < GameManager.superSpin)
    {
     StartCoroutine(flashTrickmaster(1));
    }
    if (old_hangtime < GameManager.hangTime)
    {
     StartCoroutine(showTrickmaster());
     StartCoroutine(flashTrickmaster(2));
    }
    if (old_hangtimeA < GameManager.hangTimeA)
    {
     StartCoroutine(showTrickmaster());
     StartCoroutine(flashTrickmaster(3));
    }
    if (old_hangtimeI < GameManager.hangTimeI)
    {
     StartCoroutine(showTrickmaster());
     StartCoroutine(flashTrickmaster(4));
    }
    if (GameManager.superSpin < 20)
    {
     // The count is padded to two digits, so 7 shows as "07/20". The hangTimeI line below is not
     // padded, so 3 shows as "3/5".
     trick_superspin.text = (Boo.Lang.Runtime.RuntimeServices.op_Addition(System.Convert.ToString(GameManager.superSpin).PadLeft(2, System.Convert.ToChar("0")), "/20"));
    }
    else
    {
     trick_superspin.text = "Done";
    }
    if (GameManager.hangTime < 30)
    {
     trick_hangtime.text = (Boo.Lang.Runtime.RuntimeServices.op_Addition(System.Convert.ToString(GameManager.hangTime).PadLeft(2, System.Convert.ToChar("0")), "/30"));
    }
    else
    {
     trick_hangtime.text = "Done";
    }
    if (GameManager.hangTimeA < 10)
    {
     trick_hangtimeA.text = (Boo.Lang.Runtime.RuntimeServices.op_Addition(System.Convert.ToString(GameManager.hangTimeA).PadLeft(2, System.Convert.ToChar("0")), "/10"));
    }
    else
    {
     trick_hangtimeA.text = "Done";
    }
    if (GameManager.hangTimeI < 5)
    {
     trick_hangtimeI.text = (Boo.Lang.Runtime.RuntimeServices.op_Addition(System.Convert.ToString(GameManager.hangTimeI), "/5"));
    }
    else
    {
     trick_hangtimeI.text = "Done";
    }
    // The snapshot is taken after the comparisons, so each rise triggers its flash exactly once.
    old_superspin = GameManager.superSpin;
    old_hangtime = GameManager.hangTime;
    old_hangtimeA = GameManager.hangTimeA;
    old_hangtimeI = GameManager.hangTimeI;
    // All four read "Done" once superSpin reaches 20, hangTime 30, hangTimeA 10 and hangTimeI 5.
    // The scores scene then loads. This block is checked even when can_start is false, because it
    // only requires the game to be unpaused.
    if (trick_hangtimeI.text == "Done" && trick_hangtimeA.text == "Done" && trick_hangtime.text == "Done" && trick_superspin.text == "Done")
    {
     Application.LoadLevel("_Scores");
    }
   }
   if (motorSpeed > 0)
   {
    // Particle size scales with motorTorque. A torque of 42 gives a minSize of 6 and a maxSize of
    // 7.
    exhaust_l.minSize = exhaust_r.minSize = motorTorque / 7;
    exhaust_l.maxSize = exhaust_r.maxSize = motorTorque / 6;
    if (GameManager.car_choice == 1)
    {
     // For car_choice 1 only, the z velocity of both emitters is set opposite to the torque, so 42
     // gives -21. Their x and y velocities are kept.
     float ExhaustZVelocity = motorTorque / 2 * -1;
     Vector3 ExhaustRightVelocity = exhaust_r.localVelocity;
     ExhaustRightVelocity.z = ExhaustZVelocity;
     exhaust_r.localVelocity = ExhaustRightVelocity;
     Vector3 ExhaustLeftVelocity = exhaust_l.localVelocity;
     ExhaustLeftVelocity.z = ExhaustZVelocity;
     exhaust_l.localVelocity = ExhaustLeftVelocity;
    }
   }
   else
   {
    // When the motor is idle, the sizes shrink to a near-invisible 0.001 rather than turning the
    // emitters off.
    exhaust_l.minSize = exhaust_r.minSize = exhaust_l.maxSize = exhaust_r.maxSize = 0.001f;
   }
  }
 }
 
 public virtual IEnumerator showHangtimeF()
 {
  // A call made while imgPower is already shown does nothing, so repeated triggers within the 2 s
  // display cost only one 100-point deduction.
  if (imgPower && !imgPower.guiTexture.enabled)
  {
   imgPower.guiTexture.enabled = true;
   Instantiate(red_particles, transform.position, transform.rotation);
   GameManager.bubbleScore = checked(GameManager.bubbleScore - 100);
   GameManager.bubbleCount = checked(GameManager.bubbleCount + 1);
   yield return new WaitForSeconds(2);
   imgPower.guiTexture.enabled = false;
  }
 }
 
 /// <summary>
 /// Credits one super spin, shows an overlay for 1 s, then waits another 1 s before allowing the
 /// next one.
 /// </summary>
 public virtual IEnumerator showSuperSpin()
 {
  // The guard tests trickmaster even in Trick mode, where timer is the one shown, so only
  // trickmaster being on blocks a repeat.
  if (!trickmaster.guiTexture.enabled)
  {
   if (GameManager.gameMode == "Trick")
   {
    timer.guiTexture.enabled = true;
   }
   else
   {
    trickmaster.guiTexture.enabled = true;
   }
   cansuperspin = false;
   GameManager.superSpin = checked(GameManager.superSpin + 1);
   if (!audio_spinout.audio.isPlaying && GameManager.instance.can_sfx())
   {
    audio_spinout.audio.Play();
   }
   yield return new WaitForSeconds(1);
   if (GameManager.gameMode == "Trick")
   {
    timer.guiTexture.enabled = false;
   }
   else
   {
    trickmaster.guiTexture.enabled = false;
   }
   // The extra second with the texture hidden keeps cansuperspin off for 2 s in total, which
   // spaces super spins at least that far apart.
   yield return new WaitForSeconds(1);
   cansuperspin = true;
  }
 }
 
 /// <summary>
 /// trick selects an overlay: 1 for super spin, 2 for hangtime, 3 for hangtimeA and 4 for
 /// hangtimeI. Any other value does nothing. The comparison works on the boxed value through
 /// RuntimeServices.
 /// </summary>
 public virtual IEnumerator flashTrickmaster( object trick )
 {
  if (RuntimeServices.EqualityOperator(trick, 1))
  {
   Color Trick1StartColor = flash_superspin.color;
   Trick1StartColor.a = 0f;
   flash_superspin.color = Trick1StartColor;
   flash_superspin.enabled = true;
   // Alpha climbs at 4 per second, reaching the 0.5 cap in about 0.125 s. The last step can
   // overshoot a little.
   while (flash_superspin.color.a < 0.5f)
   {
    Color Trick1RiseColor = flash_superspin.color;
    Trick1RiseColor.a += Time.deltaTime * 4;
    flash_superspin.color = Trick1RiseColor;
    yield return null;
   }
   yield return new WaitForSeconds(0.3f);
   // It then fades at 1 per second, taking about half a second. The full flash lasts roughly 0.9
   // s.
   while (flash_superspin.color.a > 0f)
   {
    Color Trick1FallColor = flash_superspin.color;
    Trick1FallColor.a -= Time.deltaTime;
    flash_superspin.color = Trick1FallColor;
    yield return null;
   }
   // Alpha is forced back to 0, since the fade loop usually ends slightly below it. The next flash
   // starts from the same state.
   flash_superspin.enabled = false;
   Color Trick1ResetColor = flash_superspin.color;
   Trick1ResetColor.a = 0f;
   flash_superspin.color = Trick1ResetColor;
  }
  else
  if (RuntimeServices.EqualityOperator(trick, 2))
  {
   Color Trick2StartColor = flash_hangtime.color;
   Trick2StartColor.a = 0f;
   flash_hangtime.color = Trick2StartColor;
   flash_hangtime.enabled = true;
   while (flash_hangtime.color.a < 0.5f)
   {
    Color Trick2RiseColor = flash_hangtime.color;
    Trick2RiseColor.a += Time.deltaTime * 4;
    flash_hangtime.color = Trick2RiseColor;
    yield return null;
   }
   yield return new WaitForSeconds(0.3f);
   while (flash_hangtime.color.a > 0f)
   {
    Color Trick2FallColor = flash_hangtime.color;
    Trick2FallColor.a -= Time.deltaTime;
    flash_hangtime.color = Trick2FallColor;
    yield return null;
   }
   flash_hangtime.enabled = false;
   Color Trick2ResetColor = flash_hangtime.color;
   Trick2ResetColor.a = 0f;
   flash_hangtime.color = Trick2ResetColor;
  }
  else
  if (RuntimeServices.EqualityOperator(trick, 3))
  {
   Color Trick3StartColor = flash_hangtimeA.color;
   Trick3StartColor.a = 0f;
   flash_hangtimeA.color = Trick3StartColor;
   flash_hangtimeA.enabled = true;
   while (flash_hangtimeA.color.a < 0.5f)
   {
    Color Trick3RiseColor = flash_hangtimeA.color;
    Trick3RiseColor.a += Time.deltaTime * 4;
    flash_hangtimeA.color = Trick3RiseColor;
    yield return null;
   }
   yield return new WaitForSeconds(0.3f);
   while (flash_hangtimeA.color.a > 0f)
   {
    Color Trick3FallColor = flash_hangtimeA.color;
    Trick3FallColor.a -= Time.deltaTime;
    flash_hangtimeA.color = Trick3FallColor;
    yield return null;
   }
   flash_hangtimeA.enabled = false;
   Color Trick3ResetColor = flash_hangtimeA.color;
   Trick3ResetColor.a = 0f;
   flash_hangtimeA.color = Trick3ResetColor;
  }
  else
  if (RuntimeServices.EqualityOperator(trick, 4))
  {
   Color Trick4StartColor = flash_hangtimeI.color;
   Trick4StartColor.a = 0f;
   flash_hangtimeI.color = Trick4StartColor;
   flash_hangtimeI.enabled = true;
   while (flash_hangtimeI.color.a < 0.5f)
   {
    Color Trick4RiseColor = flash_hangtimeI.color;
    Trick4RiseColor.a += Time.deltaTime * 4;
    flash_hangtimeI.color = Trick4RiseColor;
    yield return null;
   }
   yield return new WaitForSeconds(0.3f);
   while (flash_hangtimeI.color.a > 0f)
   {
    Color Trick4FallColor = flash_hangtimeI.color;
    Trick4FallColor.a -= Time.deltaTime;
    flash_hangtimeI.color = Trick4FallColor;
    yield return null;
   }
   flash_hangtimeI.enabled = false;
   Color Trick4ResetColor = flash_hangtimeI.color;
   Trick4ResetColor.a = 0f;
   flash_hangtimeI.color = Trick4ResetColor;
  }
 }
 
 /// <summary>
 /// Shows the timer texture for 1 s. A call made while it is already visible does nothing. In Trick
 /// mode showSuperSpin uses the same texture, so whichever coroutine hides it first hides it for
 /// both.
 /// </summary>
 public virtual IEnumerator showTrickmaster()
 {
  if (timer && !timer.guiTexture.enabled)
  {
   timer.guiTexture.enabled = true;
   yield return new WaitForSeconds(1);
   timer.guiTexture.enabled = false;
  }
 }
}
