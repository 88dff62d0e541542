/*
 * Holds CarTrike's public effect emitters, sound objects, clips and motor values, together with
 * the private trick, timer and HUD state that its other members share. Start looks up HUD objects
 * by name, and which ones it finds depends on GameManager.gameMode: the bubble counter in the
 * "1to21" mode, four trick counters and their hidden flash textures in the "Trick" mode, and
 * trickmaster and collectedError in every mode. Code that reads those fields relies on Start
 * having run, and the fields for a mode that is not active stay null. Trigger entry is handed to a
 * separate enumerator that receives this instance, and showCollectedError shows the error message
 * for two seconds.
 */
using System;
using UnityEngine;
using System.Collections;

/// <summary>
/// The rest of CarTrike: what it takes from outside, the HUD it finds, and the state its Update,
/// FixedUpdate and pickup routine use. It keeps the same state Car does.
/// </summary>
[Serializable]
public partial class CarTrike : MonoBehaviour
{
 public ParticleEmitter exhaust_l;
 public ParticleEmitter exhaust_r;
 public ParticleEmitter teleport_particle;
 public ParticleEmitter pink_particles;
 public ParticleEmitter green_particles;
 public ParticleEmitter yellow_particles;
 public ParticleEmitter blue_particles;
 public ParticleEmitter red_particles;
 public Transform audio_spinout;
 public Transform audio_hangtime;
 public Transform audio_brakes;
 public Transform audioBonus;
 public Transform bump;
 public AudioClip hangTime;
 public AudioClip hangTimeA;
 public AudioClip hangTimeI;
 public GameObject imgPower;
 public GameObject timer;
 public float motorSpeed = 0f;
 public float motorTorque = 0f;
 private bool offGround = false;
 private float nextJump = 0f;
 private float nextReset = 0f;
 private float nextMirror = 0f;
 private bool flyLocked = false;
 private bool cansuperspin = true;
 private float spinningTime = 0f;
 private float hangtime = 0f;
 private bool canHTI = true;
 private bool canHTA = true;
 private bool canHT = true;
 private int old_superspin = 0;
 private int old_hangtime = 0;
 private int old_hangtimeA = 0;
 private int old_hangtimeI = 0;
 /// <summary>
 /// These and the four flash textures stay null unless Start runs in the "Trick" mode.
 /// </summary>
 private GUIText trick_superspin;
 private GUIText trick_hangtime;
 private GUIText trick_hangtimeA;
 private GUIText trick_hangtimeI;
 private GUITexture flash_superspin;
 private GUITexture flash_hangtime;
 private GUITexture flash_hangtimeA;
 private GUITexture flash_hangtimeI;
 private GameObject trickmaster;
 private GameObject collectedError;
 /// <summary>
 /// Starts at 0. Start sets it to 1, and shows it in nextBubble, only in the "1to21" mode.
 /// </summary>
 private int count_1to41 = 0;
 private GUIText nextBubble;
 
 /// <summary>
 /// The HUD is found by the names Car uses, and only for the active mode.
 /// </summary>
 public virtual void Start()
 {
  trickmaster = GameObject.Find("trickmaster");
  collectedError = GameObject.Find("collectedError");
  if (GameManager.gameMode == "1to21")
  {
   // GameObject.Find returns null for a missing or inactive object, so reading .guiText then
   // throws and the rest of Start does not run.
   nextBubble = GameObject.Find("nextBubble").guiText;
   count_1to41 = 1;
   // PadLeft keeps at least two digits: 1 shows as "01", while 100 stays "100".
   nextBubble.text = count_1to41.ToString().PadLeft(2, '0');
  }
  if (GameManager.gameMode == "Trick")
  {
   trick_superspin = GameObject.Find("trick_superspin").guiText;
   trick_hangtime = GameObject.Find("trick_hangtime").guiText;
   trick_hangtimeA = GameObject.Find("trick_hangtimeA").guiText;
   trick_hangtimeI = GameObject.Find("trick_hangtimeI").guiText;
   flash_superspin = GameObject.Find("flash_superspin").guiTexture;
   flash_hangtime = GameObject.Find("flash_hangtime").guiTexture;
   flash_hangtimeA = GameObject.Find("flash_hangtimeA").guiTexture;
   flash_hangtimeI = GameObject.Find("flash_hangtimeI").guiTexture;
   // The flash textures start hidden, so each stays off until some other code enables it.
   flash_superspin.enabled = false;
   flash_hangtime.enabled = false;
   flash_hangtimeA.enabled = false;
   flash_hangtimeI.enabled = false;
  }
 }
 
 public virtual IEnumerator OnTriggerEnter(Collider collision)
 {
  // Unity runs an IEnumerator returned from OnTriggerEnter as a coroutine. The work is done by
  // CarTrikeCollisionGenerator, which is given the entering collider and this instance.
  return new CompilerGenerated.CarTrikeCollisionGenerator(collision, this).GetEnumerator();
 }
 
 /// <summary>
 /// Shows the out-of-order message for 2 seconds.
 /// </summary>
 public virtual IEnumerator showCollectedError()
 {
  collectedError.guiText.gameObject.active = true;
  collectedError.guiText.enabled = true;
  // Each call hides the message two seconds after its own start. If two calls overlap, the message
  // goes away when the first call's wait ends.
  yield return new WaitForSeconds(2);
  collectedError.guiText.enabled = false;
  collectedError.guiText.gameObject.active = false;
 }
 
 /// <summary>
 /// These internal accessors let other classes in the assembly read and set the private count and
 /// the bubble text. The setter returns the value it stored.
 /// </summary>
 internal int Count1to41() { return count_1to41; }
 internal int Count1to41(int value) { return count_1to41 = value; }
 internal GUIText NextBubble() { return nextBubble; }
 
 public virtual void Main()
 {
 }
}
