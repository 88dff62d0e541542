using System;
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;

public partial class CarTrike : MonoBehaviour
{
 /// <summary>
 /// Ducks the music to 0.22 while the clip plays, then restores it to 0.65. The restore value is
 /// fixed, so any other music level set meanwhile is overwritten when the clip ends.
 /// </summary>
 public virtual IEnumerator playHangtime( object clip )
 {
  if (GameManager.instance.can_sfx())
  {
   audio_hangtime.audio.clip = ((UnityEngine.AudioClip)(RuntimeServices.Coerce(clip, typeof(UnityEngine.AudioClip))));
   GameManager.instance.music_volume(0.22f);
   audio_hangtime.audio.Play();
   // Polls once per frame until the clip stops. Overlapping calls share audio_hangtime, so a later
   // call replaces the clip and the earlier loop waits on the new one.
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
   // Mid-air rotation only applies while fi() reports the vehicle airborne. GetKeyDown makes each
   // press a single torque impulse, not a continuous push.
   if (fi())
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
      // Left and right combine a roll and a yaw impulse. Each side mirrors the other's axes:
      // forward/down against back/up.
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
   // Jump needs the vehicle grounded and past the fj() cooldown. Setting fj to fixedTime + 1
   // allows at most one jump per second, and GameManager.jumping blocks repeats until something
   // else clears it.
   if (Input.GetButton("jump") && !GameManager.jumping && Input.GetButton("jump") && Time.fixedTime > fj() && !fi())
   {
    if (!GameManager.superjumpEnabled)
    {
     rigidbody.AddForce(Vector3.up * 3000);
    }
    else
    {
     rigidbody.AddForce(Vector3.up * 7000);
    }
    fj(Time.fixedTime + 1f);
    GameManager.jumping = true;
   }
   if (Input.GetButtonDown("reset") && !GameManager.resetting && Input.GetButtonDown("reset") && Time.fixedTime > fk() && !fi())
   {
    // The vehicle is lifted 0.65 and nudged 0.5 forward in world space, then its roll is zeroed
    // while pitch and yaw are kept. Reset shares the one-second cooldown pattern through fk().
    transform.position = transform.position + new Vector3(0, 0.65f, 0.5f);
    int ResetRoll = 0;
    Vector3 ResetEuler = transform.eulerAngles;
    ResetEuler.z = ResetRoll;
    transform.eulerAngles = ResetEuler;
    fk(Time.fixedTime + 1f);
    GameManager.resetting = true;
   }
   if (Input.GetButtonDown("mirror") && !GameManager.mirroring && GameManager.mirrorEnabled && Input.GetButtonDown("mirror") && Time.fixedTime > fl())
   {
    // Mirror keeps only the yaw, turned by 180 degrees, and zeroes pitch and roll. For example, a
    // yaw of 30 becomes 210.
    transform.eulerAngles = new Vector3(0, transform.eulerAngles.y + 180, 0);
    fl(Time.fixedTime + 1f);
    GameManager.mirroring = true;
   }
   // Teleport spans two frames. The press sets teleporting and spends one charge, and a later
   // frame does the move. teleports > 0 keeps the checked decrement from going below zero.
   if (!GameManager.teleporting)
   {
    if (Input.GetButtonDown("teleport") && GameManager.teleports > 0 && GameManager.teleportEnabled)
    {
     GameManager.teleporting = true;
     GameManager.teleportingCam = false;
     GameManager.teleports = checked(GameManager.teleports - 1);
    }
   }
   else
   {
    // Each env_choice from 1 to 10 has a fixed spawn point. Any other value skips the move, but
    // the particle and teleportingCam still fire.
    int EnvChoice = GameManager.env_choice;
    if (EnvChoice == 1)
    {
     transform.root.position = new Vector3(22.75653f * -1, 33.09817f, 20.30738f);
    }
    else
    if (EnvChoice == 2)
    {
     transform.root.position = new Vector3(37.47677f, 13.43068f, 11.34951f);
     float TeleportYaw1 = 261.0852f;
     Quaternion TeleportRotation1 = transform.root.rotation;
     TeleportRotation1 = Quaternion.Euler(TeleportRotation1.eulerAngles.x, TeleportYaw1, TeleportRotation1.eulerAngles.z);
     transform.root.rotation = TeleportRotation1;
    }
    else
    if (EnvChoice == 3)
    {
     transform.root.position = new Vector3(0.9911242f * -1, 13.64527f, 28.97608f * -1);
     float TeleportYaw2 = 45.42066f;
     Quaternion TeleportRotation2 = transform.root.rotation;
     TeleportRotation2 = Quaternion.Euler(TeleportRotation2.eulerAngles.x, TeleportYaw2, TeleportRotation2.eulerAngles.z);
     transform.root.rotation = TeleportRotation2;
    }
    else
    if (EnvChoice == 4)
    {
     transform.root.position = new Vector3(7.778069f, 8.30661f, 32.73332f);
     float TeleportYaw3 = 185.6572f;
     Quaternion TeleportRotation3 = transform.root.rotation;
     TeleportRotation3 = Quaternion.Euler(TeleportRotation3.eulerAngles.x, TeleportYaw3, TeleportRotation3.eulerAngles.z);
     transform.root.rotation = TeleportRotation3;
    }
    else
    if (EnvChoice == 5)
    {
     transform.root.position = new Vector3(2.88f * -1, 61, 1.564f * -1);
     float TeleportYaw4 = 261.0852f;
     Quaternion TeleportRotation4 = transform.root.rotation;
     TeleportRotation4 = Quaternion.Euler(TeleportRotation4.eulerAngles.x, TeleportYaw4, TeleportRotation4.eulerAngles.z);
     transform.root.rotation = TeleportRotation4;
    }
    else
    if (EnvChoice == 6)
    {
     transform.root.position = new Vector3(53.171f * -1, 96.474f, 23.525f);
     float TeleportYaw5 = 45.42066f;
     Quaternion TeleportRotation5 = transform.root.rotation;
     TeleportRotation5 = Quaternion.Euler(TeleportRotation5.eulerAngles.x, TeleportYaw5, TeleportRotation5.eulerAngles.z);
     transform.root.rotation = TeleportRotation5;
    }
    else
    if (EnvChoice == 7)
    {
     transform.root.position = new Vector3(-51, 86.152f, 6.7f);
     float TeleportYaw6 = 106f;
     Quaternion TeleportRotation6 = transform.root.rotation;
     TeleportRotation6 = Quaternion.Euler(TeleportRotation6.eulerAngles.x, TeleportYaw6, TeleportRotation6.eulerAngles.z);
     transform.root.rotation = TeleportRotation6;
    }
    else
    if (EnvChoice == 8)
    {
     transform.root.position = new Vector3(218.228f * -1, 25.18f * -1, 165.91f * -1);
     int TeleportYaw7 = 0;
     Quaternion TeleportRotation7 = transform.root.rotation;
     TeleportRotation7 = Quaternion.Euler(TeleportRotation7.eulerAngles.x, TeleportYaw7, TeleportRotation7.eulerAngles.z);
     transform.root.rotation = TeleportRotation7;
    }
    else
    if (EnvChoice == 9)
    {
     transform.root.position = new Vector3(33.79f * -1, 12.48f, 100.9f);
     int TeleportYaw8 = 88;
     Quaternion TeleportRotation8 = transform.root.rotation;
     TeleportRotation8 = Quaternion.Euler(TeleportRotation8.eulerAngles.x, TeleportYaw8, TeleportRotation8.eulerAngles.z);
     transform.root.rotation = TeleportRotation8;
    }
    else
    if (EnvChoice == 10)
    {
     transform.root.position = new Vector3(6.14f * -1, 71.95f, 7.344f * -1);
     int TeleportYaw9 = 76;
     Quaternion TeleportRotation9 = transform.root.rotation;
     TeleportRotation9 = Quaternion.Euler(TeleportRotation9.eulerAngles.x, TeleportYaw9, TeleportRotation9.eulerAngles.z);
     transform.root.rotation = TeleportRotation9;
    }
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
    // Airborne means wheeloff is set and fp() is false. On landing, the bump sound plays once only
    // if the previous step was airborne.
    if (WheelTrike.wheeloff && WheelTrike.wheeloff && WheelTrike.wheeloff && !fp())
    {
     fi(true);
    }
    else
    {
     if (!GameManager.opt_bumpsound && fi() && GameManager.instance.can_sfx())
     {
      bump.audio.Play();
     }
     fi(false);
    }
    // Spin scoring needs angular speed above 3.5 rad/s, fq() not locked out, and the vehicle in
    // the air. For example, 5 rad/s adds round(2.5) = 2 points per step.
    if (rigidbody.angularVelocity.magnitude > 3.5f && fq() && fi())
    {
     GameManager.rotScore = checked((int)(GameManager.rotScore + Mathf.Round(rigidbody.angularVelocity.magnitude / 2)));
     fr(fr() + Time.deltaTime);
     // After 0.6 s of continuous fast spin, a super spin is credited. fq is cleared inside
     // showSuperSpin, so a new spin cannot start until that coroutine ends.
     if (fr() > 0.6f && fq())
     {
      StartCoroutine(showSuperSpin());
     }
    }
    else
    {
     fr(0);
    }
    if (fi())
    {
     fs(fs() + Time.deltaTime);
     // Thresholds run from high to low (4, 3 and 1.8 s). Each tier fires once per flight and uses
     // ft, fu and fv as one-shot latches, so a long jump scores all three tiers.
     if ((fs() > 4 && ft()))
     {
      GameManager.hangTimeI = checked(GameManager.hangTimeI + 1);
      if (ft())
      {
       StartCoroutine(playHangtime(hangTimeI));
      }
      ft(false);
     }
     if ((fs() > 3 && fu()))
     {
      GameManager.hangTimeA = checked(GameManager.hangTimeA + 1);
      if (fu())
      {
       StartCoroutine(playHangtime(hangTimeA));
      }
      fu(false);
     }
     if ((fs() > 1.8f && fv()))
     {
      GameManager.hangTime = checked(GameManager.hangTime + 1);
      if (fv())
      {
       StartCoroutine(playHangtime(hangTime));
      }
      fv(false);
     }
    }
    else
    {
     if (Input.GetButton("brake"))
     {
      // Braking only acts with at least one wheel down. It eases velocity toward zero at a rate of
      // 5 per second, and the remaining speed doubles as the brake volume.
      if (!WheelTrike.wheeloff || !WheelTrike.wheeloff || !WheelTrike.wheeloff)
      {
       rigidbody.velocity = Vector3.Lerp(rigidbody.velocity, new Vector3(0, 0, 0), Time.deltaTime * 5);
       float BrakeVolume = Vector3.Distance(rigidbody.velocity, new Vector3(0, 0, 0));
       audio_brakes.audio.volume = BrakeVolume;
       if (!audio_brakes.audio.isPlaying && BrakeVolume > 1 && GameManager.instance.can_sfx())
       {
        audio_brakes.audio.Play();
       }
       // Below speed 1 the sound is stopped and silenced, so a crawl does not loop the brake
       // noise.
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
     // Landing resets the air timer and rearms all three hangtime latches for the next flight.
     fs(0);
     fv(true);
     ft(true);
     fu(true);
    }
   }
   // fw through fz hold last step's counters. A rise since then triggers the matching overlay
   // flash once per increment.
   if (GameManager.gameMode == "Trick")
   {
    if (fw() < GameManager.superSpin)
    {
     StartCoroutine(flashTrickmaster(1));
    }
    if (fx() < GameManager.hangTime)
    {
     StartCoroutine(showTrickmaster());
     StartCoroutine(flashTrickmaster(2));
    }
    if (fy() < GameManager.hangTimeA)
    {
     StartCoroutine(showTrickmaster());
     StartCoroutine(flashTrickmaster(3));
    }
    if (fz() < GameManager.hangTimeI)
    {
     StartCoroutine(showTrickmaster());
     StartCoroutine(flashTrickmaster(4));
    }
    // Goals are 20 spins, 30 hangtimes, 10 long hangtimes and 5 very long hangtimes. The first
    // three pad to two digits, for example 7 becomes "07/20".
    if (GameManager.superSpin < 20)
    {
     ga().text = (Boo.Lang.Runtime.RuntimeServices.op_Addition(System.Convert.ToString(GameManager.superSpin).PadLeft(2, System.Convert.ToChar("0")), "/20"));
    }
    else
    {
     ga().text = "Done";
    }
    if (GameManager.hangTime < 30)
    {
     gb().text = (Boo.Lang.Runtime.RuntimeServices.op_Addition(System.Convert.ToString(GameManager.hangTime).PadLeft(2, System.Convert.ToChar("0")), "/30"));
    }
    else
    {
     gb().text = "Done";
    }
    if (GameManager.hangTimeA < 10)
    {
     gc().text = (Boo.Lang.Runtime.RuntimeServices.op_Addition(System.Convert.ToString(GameManager.hangTimeA).PadLeft(2, System.Convert.ToChar("0")), "/10"));
    }
    else
    {
     gc().text = "Done";
    }
    if (GameManager.hangTimeI < 5)
    {
     gd().text = (Boo.Lang.Runtime.RuntimeServices.op_Addition(System.Convert.ToString(GameManager.hangTimeI), "/5"));
    }
    else
    {
     gd().text = "Done";
    }
    fw(GameManager.superSpin);
    fx(GameManager.hangTime);
    fy(GameManager.hangTimeA);
    fz(GameManager.hangTimeI);
    // The level ends only when all four labels read "Done", so the check depends on these exact
    // strings being set above.
    if (gd().text == "Done" && gc().text == "Done" && gb().text == "Done" && ga().text == "Done")
    {
     Application.LoadLevel("_Scores");
    }
   }
   if (motorSpeed > 0)
   {
    // Exhaust particle size scales with motorTorque. For example, a torque of 42 gives sizes from
    // 6 to 7, and a stopped motor shrinks them to 0.001 so they stay invisible.
    exhaust_l.minSize = exhaust_r.minSize = motorTorque / 7;
    exhaust_l.maxSize = exhaust_r.maxSize = motorTorque / 6;
    if (GameManager.car_choice == 1)
    {
     // The exhaust z-velocity is set to -motorTorque/2 only for car_choice 1, and both pipes share
     // that value.
     float ExhaustZVelocityRight = motorTorque / 2 * -1;
     Vector3 ExhaustRightVelocity = exhaust_r.localVelocity;
     ExhaustRightVelocity.z = ExhaustZVelocityRight;
     exhaust_r.localVelocity = ExhaustRightVelocity;
     float ExhaustZVelocityLeft = ExhaustZVelocityRight;
     Vector3 ExhaustLeftVelocity = exhaust_l.localVelocity;
     ExhaustLeftVelocity.z = ExhaustZVelocityLeft;
     exhaust_l.localVelocity = ExhaustLeftVelocity;
    }
   }
   else
   {
    exhaust_l.minSize = exhaust_r.minSize = exhaust_l.maxSize = exhaust_r.maxSize = 0.001f;
   }
  }
 }
 
 public virtual IEnumerator showHangtimeF()
 {
  if (ge() && !ge().guiTexture.enabled)
  {
   ge().guiTexture.enabled = true;
   Instantiate(red_particles, transform.position, transform.rotation);
   // Each showing costs 100 bubbleScore and adds one bubbleCount. The enabled check keeps these
   // from being applied again while the texture is up.
   GameManager.bubbleScore = checked(GameManager.bubbleScore - 100);
   GameManager.bubbleCount = checked(GameManager.bubbleCount + 1);
   yield return new WaitForSeconds(2);
   ge().guiTexture.enabled = false;
  }
 }
 
 public virtual IEnumerator showSuperSpin()
 {
  // The guard tests gk even in Trick mode, where gf is the one shown, so only gk being on blocks a
  // repeat.
  if (!gk().guiTexture.enabled)
  {
   if (GameManager.gameMode == "Trick")
   {
    gf().guiTexture.enabled = true;
   }
   else
   {
    gk().guiTexture.enabled = true;
   }
   fq(false);
   GameManager.superSpin = checked(GameManager.superSpin + 1);
   if (!audio_spinout.audio.isPlaying && GameManager.instance.can_sfx())
   {
    audio_spinout.audio.Play();
   }
   yield return new WaitForSeconds(1);
   if (GameManager.gameMode == "Trick")
   {
    gf().guiTexture.enabled = false;
   }
   else
   {
    gk().guiTexture.enabled = false;
   }
   // The extra second with the texture hidden keeps fq off for 2 s in total, which spaces super
   // spins at least that far apart.
   yield return new WaitForSeconds(1);
   fq(true);
  }
 }
 
 public virtual IEnumerator flashTrickmaster( object trick )
 {
  object CurrentTrick = trick;
  // Fades each overlay in at 4 alpha per second up to 0.5, holds it for 0.3 s, and fades it out at
  // 1 per second. A full cycle takes about 0.93 s, and alpha is reset to 0 at the end so the next
  // flash starts clean.
  if (RuntimeServices.EqualityOperator(CurrentTrick, 1))
  {
   float Trick1StartAlpha = 0f;
   Color Trick1StartColor = gg().color;
   Trick1StartColor.a = Trick1StartAlpha;
   gg().color = Trick1StartColor;
   gg().enabled = true;
   while (gg().color.a < 0.5f)
   {
    float Trick1RiseAlpha = gg().color.a + (Time.deltaTime * 4);
    Color Trick1RiseColor = gg().color;
    Trick1RiseColor.a = Trick1RiseAlpha;
    gg().color = Trick1RiseColor;
    yield return null;
   }
   yield return new WaitForSeconds(0.3f);
   while (gg().color.a > 0f)
   {
    float Trick1FallAlpha = gg().color.a - Time.deltaTime;
    Color Trick1FallColor = gg().color;
    Trick1FallColor.a = Trick1FallAlpha;
    gg().color = Trick1FallColor;
    yield return null;
   }
   gg().enabled = false;
   float Trick1ResetAlpha = 0f;
   Color Trick1ResetColor = gg().color;
   Trick1ResetColor.a = Trick1ResetAlpha;
   gg().color = Trick1ResetColor;
  }
  else
  if (RuntimeServices.EqualityOperator(CurrentTrick, 2))
  {
   float Trick2StartAlpha = 0f;
   Color Trick2StartColor = gh().color;
   Trick2StartColor.a = Trick2StartAlpha;
   gh().color = Trick2StartColor;
   gh().enabled = true;
   while (gh().color.a < 0.5f)
   {
    float Trick2RiseAlpha = gh().color.a + (Time.deltaTime * 4);
    Color Trick2RiseColor = gh().color;
    Trick2RiseColor.a = Trick2RiseAlpha;
    gh().color = Trick2RiseColor;
    yield return null;
   }
   yield return new WaitForSeconds(0.3f);
   while (gh().color.a > 0f)
   {
    float Trick2FallAlpha = gh().color.a - Time.deltaTime;
    Color Trick2FallColor = gh().color;
    Trick2FallColor.a = Trick2FallAlpha;
    gh().color = Trick2FallColor;
    yield return null;
   }
   gh().enabled = false;
   float Trick2ResetAlpha = 0f;
   Color Trick2ResetColor = gh().color;
   Trick2ResetColor.a = Trick2ResetAlpha;
   gh().color = Trick2ResetColor;
  }
  else
  if (RuntimeServices.EqualityOperator(CurrentTrick, 3))
  {
   float Trick3StartAlpha = 0f;
   Color Trick3StartColor = gi().color;
   Trick3StartColor.a = Trick3StartAlpha;
   gi().color = Trick3StartColor;
   gi().enabled = true;
   while (gi().color.a < 0.5f)
   {
    float Trick3RiseAlpha = gi().color.a + (Time.deltaTime * 4);
    Color Trick3RiseColor = gi().color;
    Trick3RiseColor.a = Trick3RiseAlpha;
    gi().color = Trick3RiseColor;
    yield return null;
   }
   yield return new WaitForSeconds(0.3f);
   while (gi().color.a > 0f)
   {
    float Trick3FallAlpha = gi().color.a - Time.deltaTime;
    Color Trick3FallColor = gi().color;
    Trick3FallColor.a = Trick3FallAlpha;
    gi().color = Trick3FallColor;
    yield return null;
   }
   gi().enabled = false;
   float Trick3ResetAlpha = 0f;
   Color Trick3ResetColor = gi().color;
   Trick3ResetColor.a = Trick3ResetAlpha;
   gi().color = Trick3ResetColor;
  }
  else
  if (RuntimeServices.EqualityOperator(CurrentTrick, 4))
  {
   float Trick4StartAlpha = 0f;
   Color Trick4StartColor = gj().color;
   Trick4StartColor.a = Trick4StartAlpha;
   gj().color = Trick4StartColor;
   gj().enabled = true;
   while (gj().color.a < 0.5f)
   {
    float Trick4RiseAlpha = gj().color.a + (Time.deltaTime * 4);
    Color Trick4RiseColor = gj().color;
    Trick4RiseColor.a = Trick4RiseAlpha;
    gj().color = Trick4RiseColor;
    yield return null;
   }
   yield return new WaitForSeconds(0.3f);
   while (gj().color.a > 0f)
   {
    float Trick4FallAlpha = gj().color.a - Time.deltaTime;
    Color Trick4FallColor = gj().color;
    Trick4FallColor.a = Trick4FallAlpha;
    gj().color = Trick4FallColor;
    yield return null;
   }
   gj().enabled = false;
   float Trick4ResetAlpha = 0f;
   Color Trick4ResetColor = gj().color;
   Trick4ResetColor.a = Trick4ResetAlpha;
   gj().color = Trick4ResetColor;
  }
 }
 
 public virtual IEnumerator showTrickmaster()
 {
  if (gf() && !gf().guiTexture.enabled)
  {
   gf().guiTexture.enabled = true;
   yield return new WaitForSeconds(1);
   gf().guiTexture.enabled = false;
  }
 }
}
