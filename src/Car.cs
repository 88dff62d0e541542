/*
 * Drives a player car and reacts to the course around it. FixedUpdate turns vertical and
 * horizontal input into a motor speed, which it writes to four Wheel components each physics step.
 * Main must run first to fetch those Wheel components and mark the driven pair. Start looks up HUD
 * objects by name for the current GameManager.gameMode and launches the polling coroutines.
 * OnTriggerEnter dispatches on substrings of the trigger's name to handle bonus collection, speed
 * boosts, stars, resets and trick markers, and several branches wait across frames before
 * restoring state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public partial class Car : MonoBehaviour {
	
	public GUISkin mySkin;
	//
	public ParticleEmitter exhaust_l;
	public ParticleEmitter exhaust_r;
	public ParticleEmitter teleport_particle;
	public ParticleEmitter pink_particles;
	public ParticleEmitter green_particles;
	public ParticleEmitter yellow_particles;
	public ParticleEmitter blue_particles;
	public ParticleEmitter red_particles;
	public Transform audio_engine;
	public Transform audio_spinout;
	public Transform audio_hangtime;
	public Transform audio_brakes;
	public Transform bump;
	public AudioClip hangTime;
	public AudioClip hangTimeA;
	public AudioClip hangTimeI;
	/// <summary>
	/// OnTriggerEnter only ever clears these flags, one per colour marker.
	/// </summary>
	private bool canHT = true;
	private bool canHTI = true;
	private bool canHTA = true;
	/// <summary>
	/// Next bubble number in 1to21 mode; starts at 1 and goes back to 1 after 14, 29, 34, 38 or 41.
	/// </summary>
	private int count_1to41 = 0;
	private GameObject superspinout;
	private GameObject trickmaster;
	private GameObject collectedError;
	private GUIText nextBubble;
	private GUIText trick_superspin;
	private GUIText trick_hangtime;
	private GUIText trick_hangtimeA;
	private GUIText trick_hangtimeI;
	private GUITexture spinHelped;
	private GUITexture hangTimeHelped;
	private GUITexture hangTimeAHelped;
	private GUITexture hangTimeIHelped;
	private GameObject rev_mirror;
	private GameObject gameStatus;
	//
	public Camera camPOV;
	public Camera camLOCK;
	//
	public Transform wheelFL;
	public Transform wheelFR;
	public Transform wheelBL;
	public Transform wheelBR;
	public Transform audioBonus;
	public GameObject imgPower;
	public GameObject timer;
	//
	private float hangtime = 0f;
	public bool frontWheelSteering = false;
	public bool rearWheelSteering = false;
	public bool frontWheelDrive = false;
	public bool rearWheelDrive = false;
	public float minSteeringAngle = 0f;
	public float maxSteeringAngle = 0f;
	public float highSpeed = 0f;
	public float motorMass = 1f;
	public float motorDrag = 0f;
	public float maxAcceleration = 0f;
	public float maxMotorSpeed = 0f;
	public float minTorque = 0f;
	public float maxTorque = 0f;
	public Vector3 centerOfMass;
	private RaycastHit hit;
	/// <summary>
	/// Read by OnGUI, playHangtime and the OffGround accessor; starts true.
	/// </summary>
	private bool offGround = true;
	private bool flyLocked = false;
	private float spinningTime = 0f;
	/// <summary>
	/// Set true on every OnCollisionStay and false on any OnCollisionExit, so it can read false
	/// while another contact remains until the next stay callback.
	/// </summary>
	private bool col_onGround = true;
	/// <summary>
	/// Times exposed through the NextJump, NextReset and NextMirror accessor pairs below.
	/// </summary>
	private float nextJump = 0f;
	private float nextReset = 0f;
	private float nextMirror = 0f;
	/// <summary>
	/// Car's local yaw, captured on entering a Bump or Speed_Strip trigger.
	/// </summary>
	private float spinner = 0f;
	private bool showSpin = false;
	/// <summary>
	/// Last trick counts seen by trick_checker; a rise above these starts a flash.
	/// </summary>
	private int old_superspin = 0;
	private int old_hangtime = 0;
	private int old_hangtimeA = 0;
	private int old_hangtimeI = 0;
	/// <summary>
	/// Assigned in Main and written by FixedUpdate every step, so Main has to run before physics
	/// starts.
	/// </summary>
	private Wheel scriptWheelFL;
	private Wheel scriptWheelFR;
	private Wheel scriptWheelBL;
	private Wheel scriptWheelBR;
	
	/// <summary>
	/// Motor state recomputed in FixedUpdate; motorTorque is also the divisor in AddForceOnMotor
	/// and in the drag step.
	/// </summary>
	public float steeringInput = 0f;
	public float motorInput = 0f;
	public float motorTorque = 0f;
	public float motorAccel = 0f;
	public float motorSpeed = 0f;
	public float steeringAngle = 0f;
	
	/// <summary>
	/// Resets the same defaults the field initialisers set; object references are left to Start and
	/// Main.
	/// </summary>
	public Car () {
		canHT = true;
		canHTI = true;
		canHTA = true;
		count_1to41 = 0;
		hangtime = 0f;
		frontWheelSteering = false;
		rearWheelSteering = false;
		frontWheelDrive = false;
		rearWheelDrive = false;
		minSteeringAngle = 0f;
		maxSteeringAngle = 0f;
		highSpeed = 0f;
		motorMass = 1f;
		motorDrag = 0f;
		maxAcceleration = 0f;
		maxMotorSpeed = 0f;
		minTorque = 0f;
		maxTorque = 0f;
		offGround = true;
		col_onGround = true;
		nextJump = 0f;
		nextReset = 0f;
		nextMirror = 0f;
		spinner = 0f;
		showSpin = false;
		old_superspin = 0;
		old_hangtime = 0;
		old_hangtimeA = 0;
		old_hangtimeI = 0;
		steeringInput = 0f;
		motorInput = 0f;
		motorTorque = 0f;
		motorAccel = 0f;
		motorSpeed = 0f;
		steeringAngle = 0f;
	}
	
	/// <summary>
	/// Finds HUD objects by exact name, so each one used by the current mode must exist in the
	/// scene or the dereferences below throw.
	/// </summary>
	public void Start () 
	{
		superspinout = GameObject.Find("superspinout");
		trickmaster = GameObject.Find("trickmaster");
		collectedError = GameObject.Find("collectedError");
		rev_mirror = transform.FindChild("Mirror").gameObject;
		// nextBubble is only looked up in 1to21 mode and the trick texts only in Trick mode, so
		// code touching them must check the same mode.
		if (GameManager.gameMode == "1to21")
			nextBubble = GameObject.Find("nextBubble").guiText;
		if (GameManager.gameMode == "Trick") {
			trick_superspin = GameObject.Find("trick_superspin").guiText;
			trick_hangtime = GameObject.Find("trick_hangtime").guiText;
			trick_hangtimeA = GameObject.Find("trick_hangtimeA").guiText;
			trick_hangtimeI = GameObject.Find("trick_hangtimeI").guiText;
			spinHelped = GameObject.Find("flash_superspin").guiTexture;
			hangTimeHelped = GameObject.Find("flash_hangtime").guiTexture;
			hangTimeAHelped = GameObject.Find("flash_hangtimeA").guiTexture;
			hangTimeIHelped = GameObject.Find("flash_hangtimeI").guiTexture;
			spinHelped.enabled = false;
			hangTimeHelped.enabled = false;
			hangTimeAHelped.enabled = false;
			hangTimeIHelped.enabled = false;
		}
		showSpin = true;
		//Hide/Show the "Rear View"...
		if (GameManager.opt_mirror)
			rev_mirror.SetActiveRecursively(true);
		else 
			rev_mirror.SetActiveRecursively(false);
		camPOV.enabled = false;
		// superspinout is dereferenced in every mode, so it must always be present.
		superspinout.guiTexture.enabled = false;
		if (GameManager.gameMode == "1to21") 
		{
			count_1to41 = 1;
			// "0"[0] is the character zero, so 1 shows as 01.
			nextBubble.text = count_1to41.ToString().PadLeft(2, "0"[0]);
		}
		if (GameManager.gameMode == "Trick") 
		{
			// Shows count over target, e.g. superSpin 7 gives 07/20; hangTimeI is not padded, so 3
			// gives 3/5.
			trick_superspin.text = RuntimeServices.op_Addition(GameManager.superSpin.ToString().PadLeft(2, "0"[0]), "/20");
			trick_hangtime.text = RuntimeServices.op_Addition(GameManager.hangTime.ToString().PadLeft(2, "0"[0]), "/30");
			trick_hangtimeA.text = RuntimeServices.op_Addition(GameManager.hangTimeA.ToString().PadLeft(2, "0"[0]), "/10");
			trick_hangtimeI.text = RuntimeServices.op_Addition(GameManager.hangTimeI.ToString(), "/5");
		};
		// keyboard_checker never ends, so it runs until this object is destroyed or deactivated.
		StartCoroutine(keyboard_checker());
		StartCoroutine(fly_checker());
		StartCoroutine(carControls());
	}
	
	public void OnGUI () 
	{
		// Draws the flip prompt only while a shift key is held, the car is off the ground and the
		// race may start.
		GUI.skin = mySkin;
		if (Input.GetKey("left shift") || Input.GetKey("right shift"))
			//Jump...
			if (offGround & GameManager.can_start)
		        GUI.Box (new Rect(Screen.width/2-128, Screen.height-128, 256, 128), string.Empty, "flip"); 
	}
	
	/// <summary>
	/// Plays the clip once on the Audio_Hangtime child and returns when it finishes or offGround
	/// turns false, stopping it early on landing; clip must be an AudioClip or the cast throws.
	/// </summary>
	public IEnumerator playHangtime(object clip) {
		//Bonus Points (Hang Time)
		AudioSource aud_source = transform.FindChild("Audio_Hangtime").GetComponent<AudioSource>();
		aud_source.clip = (AudioClip)clip;
		aud_source.loop = false;
		aud_source.Play();
		//Wait for either timer to expire or audio to finish playing
		while ((offGround) && (aud_source.isPlaying))
			yield return null;
		//Back to normal
		aud_source.Stop();
	}

	/// <summary>
	/// Toggles the mirror option on each V press and reapplies visibility every frame, so changes
	/// made to GameManager.opt_mirror elsewhere also appear within a frame.
	/// </summary>
	public IEnumerator keyboard_checker () 
	{
		while (true)
		{
			if (Input.GetKeyDown(KeyCode.V))
				GameManager.opt_mirror = !GameManager.opt_mirror;
			//Hide/Show the "Rear View"...
			if (GameManager.opt_mirror)
				rev_mirror.SetActiveRecursively(true);
			else 
				rev_mirror.SetActiveRecursively(false);
			yield return null;
		}
	}
	
	/// <summary>
	/// In Trick mode, wraps each counter to zero at its target, redraws the four texts and starts
	/// flashTrickmaster with 1 to 4 for each counter that rose since the last frame.
	/// </summary>
	public IEnumerator trick_checker () 
	{
		while (true)
		{
			if (GameManager.gameMode == "Trick")
			{
				// Wrapping also zeroes the old value, so when superSpin reaches 20 the text shows
				// 00/20 and no flash fires for that step.
				if (GameManager.superSpin == 20)
					GameManager.superSpin = old_superspin = 0;
				if (GameManager.hangTime == 30)
					GameManager.hangTime = old_hangtime = 0;
				if (GameManager.hangTimeA == 10)
					GameManager.hangTimeA = old_hangtimeA = 0;
				if (GameManager.hangTimeI == 5)
					GameManager.hangTimeI = old_hangtimeI = 0;
				trick_superspin.text = RuntimeServices.op_Addition(GameManager.superSpin.ToString().PadLeft(2, "0"[0]), "/20");
				trick_hangtime.text = RuntimeServices.op_Addition(GameManager.hangTime.ToString().PadLeft(2, "0"[0]), "/30");
				trick_hangtimeA.text = RuntimeServices.op_Addition(GameManager.hangTimeA.ToString().PadLeft(2, "0"[0]), "/10");
				trick_hangtimeI.text = RuntimeServices.op_Addition(GameManager.hangTimeI.ToString(), "/5");
				if (GameManager.superSpin > old_superspin)
				{
					// Started by name, so flashTrickmaster must be a coroutine on this component
					// taking one argument.
					StartCoroutine("flashTrickmaster", 1);
					old_superspin = GameManager.superSpin;
				}
				if (GameManager.hangTime > old_hangtime)
				{
					StartCoroutine("flashTrickmaster", 2);
					old_hangtime = GameManager.hangTime;
				}
				if (GameManager.hangTimeA > old_hangtimeA)
				{
					StartCoroutine("flashTrickmaster", 3);
					old_hangtimeA = GameManager.hangTimeA;
				}
				if (GameManager.hangTimeI > old_hangtimeI)
				{
					StartCoroutine("flashTrickmaster", 4);
					old_hangtimeI = GameManager.hangTimeI;
				}
			}
			yield return null;
		}
	}
	
	/// <summary>
	/// Paused, the body just sleeps; before can_start it sleeps but the motor model below still
	/// steps using the last inputs.
	/// </summary>
	public void FixedUpdate () {
		if (!GameManager.pausing)
		{
			if (GameManager.can_start)
			{
				motorInput = Input.GetAxis("Vertical");
				if ((Input.GetButton("Horizontal")) || (Input.GetAxisRaw("Horizontal") != 0))
					steeringInput = Mathf.Lerp(steeringInput, Input.GetAxisRaw("Horizontal"), ((float)GameManager.opt_sensitivity * Time.deltaTime));
				else
					steeringInput = Mathf.Lerp(steeringInput, 0f, ((float)GameManager.opt_gravity * Time.deltaTime));
				// Engine sound follows the previous step's torque: torque 1 gives pitch 0.2 and
				// volume 0.25.
				audio_engine.audio.pitch = motorTorque - 0.8f;
				audio_engine.audio.volume = motorTorque / 4;
			}
			else
				rigidbody.Sleep();
			if (frontWheelSteering)
				wheelFL.localRotation = wheelFR.localRotation = Quaternion.LookRotation (new Vector3(steeringInput * (steeringAngle / 90), 0, 1 + (-1 * Mathf.Abs(steeringInput * (steeringAngle / 90)))));
 			// Torque falls from maxTorque/30 at rest to minTorque/30 at maxMotorSpeed, times
 			// throttle magnitude; Lerp clamps its fraction, so speeds outside that range use the
 			// end values.
 			motorTorque = (Mathf.Lerp(maxTorque / 30, minTorque / 30, motorSpeed / maxMotorSpeed)) * Mathf.Abs(motorInput); //Car Speed			
			// A floor of 1 keeps the divisions in the drag step and AddForceOnMotor from blowing
			// up.
			if (motorTorque < 1)
				motorTorque = 1;
 			motorAccel = Mathf.Lerp(maxAcceleration, 0f, motorSpeed / maxMotorSpeed);
			// Range narrows from maxSteeringAngle at rest to minSteeringAngle at highSpeed, used
			// by the next step's wheel rotation.
			steeringAngle = Mathf.Lerp(maxSteeringAngle, minSteeringAngle, rigidbody.velocity.magnitude / highSpeed);
			// Acceleration is integrated before the wheels receive the speed and drag after, so
			// wheels see the pre-drag value.
			motorSpeed += motorInput * motorAccel / motorMass * Time.fixedDeltaTime;
 			scriptWheelFL.speed = scriptWheelFR.speed = scriptWheelBL.speed = scriptWheelBR.speed = motorSpeed;
			// Drag scales with speed and is divided by torque: speed 10, drag 2, torque 4 over
			// 0.02 s removes 0.1.
			motorSpeed += (((motorSpeed * -1) * motorDrag) / motorTorque) * Time.fixedDeltaTime;
		}
		else
			rigidbody.Sleep();
	}
	
	/// <summary>
	/// Impulse scaled down by current torque, e.g. force 10 at torque 2 adds 5.
	/// </summary>
	public void AddForceOnMotor (float force) {
		motorSpeed += force / motorTorque;
	}
	
	/// <summary>
	/// Activates the object before enabling the text and hides both again after two seconds.
	/// </summary>
	public IEnumerator showCollectedError () {
	    collectedError.guiText.gameObject.active = true;
		collectedError.guiText.enabled = true;
	    yield return new WaitForSeconds(2);
	    collectedError.guiText.enabled = false;
	    collectedError.guiText.gameObject.active = false;
	}
	
	/// <summary>
	/// Same two-second show and hide for the super spin texture.
	/// </summary>
	public IEnumerator showSuperSpin() {
	    superspinout.guiTexture.gameObject.active = true;
		superspinout.guiTexture.enabled = true;
	    yield return new WaitForSeconds(2);
	    superspinout.guiTexture.enabled = false;
	    superspinout.guiTexture.gameObject.active = false;
	}
	
	//Collision...
	public IEnumerator OnTriggerEnter (Collider collision) 
	{
		// Runs as a coroutine, so branches that yield finish frames later; collectTrigger starts
		// first for every trigger.
		StartCoroutine(collectTrigger(collision));
		if (collision.name.IndexOf("bonus_3x") > -1) 
		{
			if (GameManager.gameMode == "1to21") 
			{
				//Hangtime...
				if (count_1to41 == 13) 
				{
					// Bubble 13 needs at least 3 s of hangtime; success waits for the clip before
					// moving to 14, failure shows the error and stays at 13.
					if (hangtime >= 3f) 
					{
						//Set the Hangtime Audio...
						yield return StartCoroutine(playHangtime(hangTime));
						count_1to41++;
						nextBubble.text = count_1to41.ToString().PadLeft(2, "0"[0]);
					}
					else
						StartCoroutine(showCollectedError());
					hangtime = 0f;
				}
				else
				if (collision.name.IndexOf("full") > -1) 
				{
			        Destroy(collision.gameObject);
			        // Bubble 14 scores 30, others 1; collecting 14, 29, 34, 38 or 41 sends the
			        // count to 1, so 29 is followed by 01.
			        if (count_1to41 == 14)
						GameManager.CollectScore(null, 30);
					else
						GameManager.CollectScore(null, 1);
					//Back to normal
					if (((count_1to41 == 14) || (count_1to41 == 29) || (count_1to41 == 34) || (count_1to41 == 38) || (count_1to41 == 41)))
						count_1to41 = 1;
					else
			  		    count_1to41++;
					// Two-digit numbers need no padding; single digits get a leading zero.
					if (count_1to41 > 9)
						nextBubble.text = count_1to41.ToString();
	  				else
		 				nextBubble.text = count_1to41.ToString().PadLeft(2, "0"[0]);
					// Destroy is deferred to the end of the frame, so moving the object to
					// SpawnPoint still acts on a live object.
					collision.transform.position = GameObject.Find("SpawnPoint").transform.position;
				}
			};
			// Each bonus_3x pickup in Trick mode plays the collect voice and scores 3.
			if (GameManager.gameMode == "Trick") 
			{
				//Collect
				transform.FindChild("Voice").GetComponent<AudioSource>().clip = (AudioClip)Resources.Load("audio/collect");
				transform.FindChild("Voice").GetComponent<AudioSource>().Play();
				//
		        Destroy(collision.gameObject);
				GameManager.CollectScore(null, 3);
			}
		};
		//
		if (GameManager.gameMode == "1to21" && collision.name.IndexOf("bonus_3x") > -1) 
		{
        	// In "1to21" mode, a bonus_3x trigger's root object is destroyed after the bonus
        	// handling above.
        	Component.Destroy(collision.transform.root.gameObject);
		}
		if ((collision.name.IndexOf("Bump") > -1) || (collision.name.IndexOf("Speed_Strip") > -1)) 
		{
			spinner = transform.localEulerAngles.y;
		}
		else 
		{
			// Names are tested in order, so one containing both speed and star only takes the
			// speed branch; Bump and Speed_Strip names never reach here.
			if (collision.name.IndexOf("speed") > -1) 
			{
				//Set the Speed Audio...
				transform.FindChild("Audio_Engine").GetComponent<AudioSource>().Stop();
				transform.FindChild("Audio_Superspin").GetComponent<AudioSource>().Play();
				 // Only below highSpeed: motorSpeed gains 10/motorTorque and velocity is
				 // multiplied by 5; after 3 s the impulse is removed at the torque of that moment,
				 // so the two amounts can differ.
				 bool boosted = rigidbody.velocity.magnitude < highSpeed;
				 if (boosted) 
				 {
					AddForceOnMotor(10f);
					//AddForce
					rigidbody.velocity = (rigidbody.velocity.normalized * (rigidbody.velocity.magnitude * 1)) * 5;
				 }
				 yield return new WaitForSeconds(3);
				 if (boosted)
					AddForceOnMotor(-10f);
				//Back to normal
				

				transform.FindChild("Audio_Superspin").GetComponent<AudioSource>().Stop();
				transform.FindChild("Audio_Engine").GetComponent<AudioSource>().Play();
			}
			else if (collision.name.IndexOf("badge_spin") > -1) 
			{
				//Set the Badge_Spin Audio...
				transform.FindChild("Audio_Hangtime").GetComponent<AudioSource>().clip = (AudioClip)Resources.Load("audio/supercollect");
				transform.FindChild("Audio_Hangtime").GetComponent<AudioSource>().Play();

				// After 10 s, stops emission on every ParticleEmitter under the badge.
				yield return new WaitForSeconds(10);
				ParticleEmitter[] emitters = collision.transform.gameObject.GetComponentsInChildren<ParticleEmitter>();
				foreach (ParticleEmitter emitter in emitters) 
				{
					emitter.emit = false;
				}
			}
			else if (collision.name.IndexOf("star") > -1) 
			{
				transform.FindChild("Audio_Hangtime").GetComponent<AudioSource>().clip = (AudioClip)Resources.Load("audio/supercollect");
				transform.FindChild("Audio_Hangtime").GetComponent<AudioSource>().Play();
				yield return new WaitForSeconds(0.2f);
			    // Removes the star, grants invulnerability and clears it 6 s later; a second star
			    // inside that window is cleared by the first one's timer.
			    Destroy(collision.transform.root.gameObject);
				GameManager.opt_invulnerable = true;
			    Destroy(collision.gameObject);
				collision.transform.position = GameObject.Find("SpawnPoint").transform.position;
				yield return new WaitForSeconds(6);
				GameManager.opt_invulnerable = false;
			}
			else if (collision.name.IndexOf("reset") > -1) 
			{
				//Reset...
				rigidbody.Sleep();
				// Respawns at SpawnPoint with motion, steering and InputDeviceSwitch state zeroed,
				// keeping the body asleep for one second before waking it.
				transform.position = GameObject.Find("SpawnPoint").transform.position;
				InputDeviceSwitch.internal_wheel = 0;
				InputDeviceSwitch.internal_vert_axis = 0;
				InputDeviceSwitch.WheelMove = 0;
				InputDeviceSwitch.WheelDirection = 0;
				InputDeviceSwitch.Magnitude = 1;
				steeringInput = 0f;
				rigidbody.angularVelocity = new Vector3(0, 0, 0);
				rigidbody.velocity = new Vector3(0, 0, 0);
				// A zero angle gives the identity rotation whatever the axis.
				transform.rotation = Quaternion.AngleAxis(0, new Vector3 (0, 0, 0));
			    yield return new WaitForSeconds(1);
				rigidbody.WakeUp();
			}
			else if (collision.name.IndexOf("3xRed") > -1) 
			{
				// Each marker clears its flag on first entry; later entries change nothing.
				if (canHT)
				{
					canHT = false;
				}
			}
			
			else if (collision.name.IndexOf("3xBlue") > -1) 
			{
				if (canHTA)
				{
					canHTA = false;
				}
			}
			
			else if (collision.name.IndexOf("3xYellow") > -1) 
			{
				if (canHTI)
				{
					canHTI = false;
				}
			}
		}
		// Logs the trigger name after any waits in the branches above.
		Debug.Log(collision.name);
	}

	public void OnCollisionStay (Collision collision) {
		col_onGround = true;
	}

	public void OnCollisionExit (Collision collision) {
		col_onGround = false;
	}
	
	/// <summary>
	/// Sets the centre of mass and links each wheel's Wheel component to this car; driven is only
	/// set true, so with neither drive flag set the Wheels keep their own value.
	/// </summary>
	public void Main () {
		rigidbody.centerOfMass = centerOfMass;
		scriptWheelFL = (Wheel)wheelFL.GetComponent(typeof(Wheel));
		scriptWheelFR = (Wheel)wheelFR.GetComponent(typeof(Wheel));
		scriptWheelBL = (Wheel)wheelBL.GetComponent(typeof(Wheel));
		scriptWheelBR = (Wheel)wheelBR.GetComponent(typeof(Wheel));
		scriptWheelFL.car = this;
		scriptWheelFR.car = this;
		scriptWheelBL.car = this;
		scriptWheelBR.car = this;
		if (frontWheelDrive) {
			scriptWheelFL.driven = true;
			scriptWheelFR.driven = true;
		}
		if (rearWheelDrive) {
			scriptWheelBL.driven = true;
			scriptWheelBR.driven = true;
		}
	}
	
	/// <summary>
	/// Returns the enumerator of a CarSequence built around this car, for StartCoroutine.
	/// </summary>
	public IEnumerator carControls () {
		return new CompilerGenerated.CarSequence(this).GetEnumerator();
	}
	
	/// <summary>
	/// Accessors for the private ground and timer fields; each setter returns the value it stored.
	/// </summary>
	internal bool OffGround () {
		return offGround;
	}
	
	internal float NextJump () {
		return nextJump;
	}
	
	internal float NextJump (float value) {
		return nextJump = value;
	}
	
	internal float NextReset () {
		return nextReset;
	}
	
	internal float NextReset (float value) {
		return nextReset = value;
	}
	
	internal float NextMirror () {
		return nextMirror;
	}
	
	internal float NextMirror (float value) {
		return nextMirror = value;
	}
}
