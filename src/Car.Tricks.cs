/*
 * Runs the car's per-frame trick, brake and pickup logic as coroutines on the Car component.
 * fly_checker polls the shared Wheel.wheeloff flag to decide whether the car is airborne. While
 * airborne it builds up spin and hang time; on the ground it damps the car's speed under braking.
 * It raises static GameManager counters and starts the display coroutines showTrickmaster,
 * showJump and flashTrickmaster. In Trick mode it redraws four progress labels and loads the
 * "_Scores" scene once all of them read "Done". collectTrigger picks a reward from the touched
 * collider's name and uses GameManager.last_trig as a half-second guard against handling the same
 * collider twice.
 */
using UnityEngine;
using System.Collections;

public partial class Car : MonoBehaviour {

	/// <summary>
	/// Start starts this loop once; each yield resumes it on the next frame, so
	/// Time.deltaTime below is the per-frame step.
	/// </summary>
	IEnumerator fly_checker () {
		while (true)
		{
			// While paused, the loop still yields every frame, so all logic simply resumes when
			// the pause ends.
			if (GameManager.pausing == false)
			{
				// can_start gates only the airborne, spin and brake logic. The Trick-mode HUD and
				// the exhaust update below run even before the start.
				if (GameManager.can_start == true)
				{
					// The wheels' shared wheeloff flag, with no lock, counts as airborne. This flag
					// drives the spin scoring and the hang-time timer.
					if (Wheel.wheeloff == true && this.flyLocked == false)
					{
						this.offGround = true;
					}
					else
					{
						// A landing is detected as offGround still being true from the previous
						// pass. The bump sound plays once, before the flag is cleared.
						if (GameManager.opt_bumpsound == false && this.offGround == true)
						{
							if (GameManager.instance.can_sfx())
							{
								this.bump.audio.Play();
							}
						}
						this.offGround = false;
					}
					// Spin score is added once per frame and is not scaled by Time.deltaTime. For
					// example, an angular speed of 10 adds Round(5) = 5 points each frame the car
					// stays above 3.5 while airborne.
					if (this.rigidbody.angularVelocity.magnitude > 3.5f && this.showSpin == true && this.offGround == true)
					{
						GameManager.rotScore = (int)(GameManager.rotScore + Mathf.Round(this.rigidbody.angularVelocity.magnitude / 2));
						// spinningTime only builds while the spin continues unbroken. Any frame
						// that fails the check resets it to 0.
						this.spinningTime = this.spinningTime + Time.deltaTime;
						if (this.spinningTime > 0.6f && this.showSpin == true)
						{
							// showTrickmaster clears showSpin before its first yield. The spin
							// check then fails on the next pass, spinningTime resets, and the
							// trick cannot fire again until showSpin returns two seconds later.
							this.StartCoroutine(this.showTrickmaster());
						}
					}
					else
					{
						this.spinningTime = 0;
					}
					if (this.offGround == true)
					{
						// Each tier is awarded at most once per airborne stretch, guarded by its
						// can* flag. For example, a 4.2 s jump passes 1.8 s, 3 s and 4 s, so
						// hangTime, hangTimeA and hangTimeI all go up once during that one jump.
						this.hangtime = this.hangtime + Time.deltaTime;
						if (this.hangtime > 4 && this.canHTI == true)
						{
							GameManager.hangTimeI++;
							if (this.canHTI == true)
							{
								// The argument is the Car's own hangTimeI field, not the
								// GameManager counter that was just incremented.
								this.StartCoroutine(this.playHangtime(this.hangTimeI));
							}
							this.canHTI = false;
						}
						if (this.hangtime > 3 && this.canHTA == true)
						{
							GameManager.hangTimeA++;
							if (this.canHTA == true)
							{
								this.StartCoroutine(this.playHangtime(this.hangTimeA));
							}
							this.canHTA = false;
						}
						if (this.hangtime > 1.8f && this.canHT == true)
						{
							GameManager.hangTime++;
							if (this.canHT == true)
							{
								this.StartCoroutine(this.playHangtime(this.hangTime));
							}
							this.canHT = false;
						}
					}
					else
					{
						// Braking is handled only while grounded, and only when wheeloff is false
						// as well.
						if (Input.GetButton("brake"))
						{
							if (Wheel.wheeloff == false)
							{
								// Lerp toward zero with t = deltaTime * 5. At 60 fps t is about
								// 0.083, so each frame removes roughly 8% of the velocity.
								this.rigidbody.velocity = Vector3.Lerp(this.rigidbody.velocity, new Vector3(0, 0, 0), Time.deltaTime * 5);
								// Speed is used directly as the brake volume. The sound starts
								// only above speed 1 and stops below 1, so it ends as the car
								// nearly halts.
								float breakingVolume = Vector3.Distance(this.rigidbody.velocity, new Vector3(0, 0, 0));
								this.audio_brakes.audio.volume = breakingVolume;
								if (!this.audio_brakes.audio.isPlaying && breakingVolume > 1 && GameManager.instance.can_sfx())
								{
									this.audio_brakes.audio.Play();
								}
								if (breakingVolume < 1)
								{
									this.audio_brakes.audio.Stop();
									this.audio_brakes.audio.volume = 0;
								}
							}
						}
						else
						{
							if (this.audio_brakes.audio.isPlaying)
							{
								this.audio_brakes.audio.Stop();
							}
						}
						// Touching the ground ends the jump: hang time clears and all three
						// hang-time tiers are re-armed for the next jump.
						this.hangtime = 0;
						this.canHT = true;
						this.canHTI = true;
						this.canHTA = true;
					}
				}
				// The old_* fields are snapshots from the previous pass. A counter above its
				// snapshot means a new award this pass, which triggers the flash.
				if (GameManager.gameMode == "Trick")
				{
					if (this.old_superspin < GameManager.superSpin)
					{
						// Flash index 1 to 4 selects spinHelped, hangTimeHelped, hangTimeAHelped
						// or hangTimeIHelped inside flashTrickmaster.
						this.StartCoroutine(this.flashTrickmaster(1));
					}
					if (this.old_hangtime < GameManager.hangTime)
					{
						this.StartCoroutine(this.showJump());
						this.StartCoroutine(this.flashTrickmaster(2));
					}
					if (this.old_hangtimeA < GameManager.hangTimeA)
					{
						this.StartCoroutine(this.showJump());
						this.StartCoroutine(this.flashTrickmaster(3));
					}
					if (this.old_hangtimeI < GameManager.hangTimeI)
					{
						this.StartCoroutine(this.showJump());
						this.StartCoroutine(this.flashTrickmaster(4));
					}
					if (GameManager.superSpin < 20)
					{
						// The count is padded to two digits, so 7 shows as "07/20". Any value of
						// 20 or more shows "Done".
						this.trick_superspin.text = GameManager.superSpin.ToString().PadLeft(2, '0') + "/20";
					}
					else
					{
						this.trick_superspin.text = "Done";
					}
					if (GameManager.hangTime < 30)
					{
						this.trick_hangtime.text = GameManager.hangTime.ToString().PadLeft(2, '0') + "/30";
					}
					else
					{
						this.trick_hangtime.text = "Done";
					}
					if (GameManager.hangTimeA < 10)
					{
						this.trick_hangtimeA.text = GameManager.hangTimeA.ToString().PadLeft(2, '0') + "/10";
					}
					else
					{
						this.trick_hangtimeA.text = "Done";
					}
					if (GameManager.hangTimeI < 5)
					{
						// This label is not padded, so 3 shows as "3/5".
						this.trick_hangtimeI.text = GameManager.hangTimeI.ToString() + "/5";
					}
					else
					{
						this.trick_hangtimeI.text = "Done";
					}
					// Snapshots are taken only after the comparisons above, so each increment
					// triggers exactly one flash.
					this.old_superspin = GameManager.superSpin;
					this.old_hangtime = GameManager.hangTime;
					this.old_hangtimeA = GameManager.hangTimeA;
					this.old_hangtimeI = GameManager.hangTimeI;
					// Completion is judged from the label texts just written, so the scene loads
					// on the same pass the last goal reaches its target.
					if (this.trick_hangtimeI.text == "Done" && this.trick_hangtimeA.text == "Done" && this.trick_hangtime.text == "Done" && this.trick_superspin.text == "Done")
					{
						Application.LoadLevel ("_Scores");
					}
				}
				if (this.motorSpeed > 0)
				{
					// Exhaust size scales with motorTorque. For example, a torque of 42 gives a
					// minimum size of 6 and a maximum of 7.
					this.exhaust_l.minSize = this.exhaust_r.minSize = this.motorTorque / 7;
					this.exhaust_l.maxSize = this.exhaust_r.maxSize = this.motorTorque / 6;
					if (GameManager.car_choice == 1)
					{
						// For car_choice 1, the exhaust is also pushed backward along local z.
						// With a torque of 42 that is -21.
						var exhaustZ = this.motorTorque / 2 * -1;
						var exhaustr = this.exhaust_r.localVelocity;
						exhaustr.z = exhaustZ;
						this.exhaust_r.localVelocity = exhaustr;
						var exhaustl = this.exhaust_l.localVelocity;
						exhaustl.z = exhaustZ;
						this.exhaust_l.localVelocity = exhaustl;
					}
				}
				else
				{
					// A tiny size effectively hides the exhaust whenever motorSpeed is 0 or below.
					this.exhaust_l.minSize = this.exhaust_r.minSize = this.exhaust_l.maxSize = this.exhaust_r.maxSize = 0.001f;
				}
			}
			yield return null;
		}
	}
	
	/// <summary>
	/// Shows imgPower for two seconds, spawns red particles, deducts 100 from bubbleScore and
	/// counts a bubble. If the image is already showing, the call does nothing, so overlapping
	/// calls cannot charge twice.
	/// </summary>
	IEnumerator showTeleport () {
		if (this.imgPower != null)
		{
			if (this.imgPower.guiTexture.enabled != true)
			{
				this.imgPower.guiTexture.enabled = true;
				Instantiate(this.red_particles, this.transform.position, this.transform.rotation);
				GameManager.bubbleScore -= 100;
				GameManager.bubbleCount ++;
				yield return new WaitForSeconds(2);
				this.imgPower.guiTexture.enabled = false;
			}
		}
	}
	
	/// <summary>
	/// Shows the timer texture for one second. A call made while the texture is already enabled
	/// does nothing, including when showTrickmaster has enabled it.
	/// </summary>
	IEnumerator showJump () {
		if (this.timer != null)
		{
			if (this.timer.guiTexture.enabled != true)
			{
				this.timer.guiTexture.enabled = true;
				yield return new WaitForSeconds(1);
				this.timer.guiTexture.enabled = false;
			}
		}
	}
	
	/// <summary>
	/// trick is compared as a boxed value with object.Equals, so only int 1 to 4 match. Any other
	/// value, such as a long 1, falls through every branch and nothing flashes.
	/// </summary>
	IEnumerator flashTrickmaster (object trick) {
		if (object.Equals(trick, 1))
		{
			var color = this.spinHelped.color;
			color.a = 0;
			this.spinHelped.color = color;
			this.spinHelped.enabled = true;
			// Alpha rises 4 per second to 0.5 (about 0.125 s), holds for 0.3 s, then falls 1 per
			// second (about 0.5 s). It is forced to exactly 0 at the end because the last step can
			// undershoot.
			while (this.spinHelped.color.a < 0.5f )
			{
				var color1 = this.spinHelped.color;
				color1.a += Time.deltaTime * 4;
				this.spinHelped.color = color1;
				yield return null;
			}
			yield return new WaitForSeconds(0.3f);
			while (this.spinHelped.color.a > 0f )
			{
				var color2 = this.spinHelped.color;
				color2.a -= Time.deltaTime;
				this.spinHelped.color = color2;
				yield return null;
			}
			this.spinHelped.enabled = false;
			var color3 = this.spinHelped.color;
			color3.a = 0;
			this.spinHelped.color = color3;
		}
		else if (object.Equals(trick, 2))
		{
			var color4 = this.hangTimeHelped.color;
			color4.a = 0;
			this.hangTimeHelped.color = color4;
			this.hangTimeHelped.enabled = true;
			while (this.hangTimeHelped.color.a < 0.5f )
			{
				var color5 = this.hangTimeHelped.color;
				color5.a += Time.deltaTime * 4;
				this.hangTimeHelped.color = color5;
				yield return null;
			}
			yield return new WaitForSeconds(0.3f);
			while (this.hangTimeHelped.color.a > 0f )
			{
				var color6 = this.hangTimeHelped.color;
				color6.a -= Time.deltaTime;
				this.hangTimeHelped.color = color6;
				yield return null;
			}
			this.hangTimeHelped.enabled = false;
			var color7 = this.hangTimeHelped.color;
			color7.a = 0;
			this.hangTimeHelped.color = color7;
		}
		else if (object.Equals(trick, 3))
		{
			var color8 = this.hangTimeAHelped.color;
			color8.a = 0;
			this.hangTimeAHelped.color = color8;
			this.hangTimeAHelped.enabled = true;
			while (this.hangTimeAHelped.color.a < 0.5f )
			{
				var color9 = this.hangTimeAHelped.color;
				color9.a += Time.deltaTime * 4;
				this.hangTimeAHelped.color = color9;
				yield return null;
			}
			yield return new WaitForSeconds(0.3f);
			while (this.hangTimeAHelped.color.a > 0f )
			{
				var color10 = this.hangTimeAHelped.color;
				color10.a -= Time.deltaTime;
				this.hangTimeAHelped.color = color10;
				yield return null;
			}
			this.hangTimeAHelped.enabled = false;
			var color11 = this.hangTimeAHelped.color;
			color11.a = 0;
			this.hangTimeAHelped.color = color11;
		}
		else if (object.Equals(trick, 4))
		{
			var color12 = this.hangTimeIHelped.color;
			color12.a = 0;
			this.hangTimeIHelped.color = color12;
			this.hangTimeIHelped.enabled = true;
			while (this.hangTimeIHelped.color.a < 0.5f )
			{
				var color13 = this.hangTimeIHelped.color;
				color13.a += Time.deltaTime * 4;
				this.hangTimeIHelped.color = color13;
				yield return null;
			}
			yield return new WaitForSeconds(0.3f);
			while (this.hangTimeIHelped.color.a > 0f )
			{
				var color14 = this.hangTimeIHelped.color;
				color14.a -= Time.deltaTime;
				this.hangTimeIHelped.color = color14;
				yield return null;
			}
			this.hangTimeIHelped.enabled = false;
			var color15 = this.hangTimeIHelped.color;
			color15.a = 0;
			this.hangTimeIHelped.color = color15;
		}
	}
	
	IEnumerator showTrickmaster () {
		// In Trick mode this method enables timer instead of trickmaster, so this check does not
		// block re-entry there. Only showSpin, which stays false for two seconds, keeps
		// fly_checker from starting it again.
		if (this.trickmaster.guiTexture.enabled != true)
		{
			if (GameManager.gameMode == "Trick")
			{
				this.timer.guiTexture.enabled = true;
			}
			else
			{
				this.trickmaster.guiTexture.enabled = true;
			}
			this.showSpin = false;
			// Each call counts as a super spin.
			GameManager.superSpin ++;
			if (!this.audio_spinout.audio.isPlaying && GameManager.instance.can_sfx())
			{
				this.audio_spinout.audio.Play();
			}
			yield return new WaitForSeconds(1);
			if (GameManager.gameMode == "Trick")
			{
				this.timer.guiTexture.enabled = false;
			}
			else
			{
				this.trickmaster.guiTexture.enabled = false;
			}
			yield return new WaitForSeconds(1);
			this.showSpin = true;
		}
	}
	
    IEnumerator collectTrigger(Collider collision) {
        // A call for the same collider name as the last one is skipped until the guard is cleared.
        if (GameManager.last_trig != collision.collider.name) {
            GameManager.last_trig = collision.collider.name;
            if (collision.collider.name.IndexOf("sphere_bubble") > -1) {
                // Bubbles must be taken in order. The bubble's root object must be named after the
                // current count_1to41. For example, with a count of 5 only a root named "5" is
                // collected, and the label then reads "06".
                if (collision.collider.transform.root.gameObject.name != this.count_1to41.ToString()) {
                    this.StartCoroutine(this.showCollectedError());
                } else {
                    this.count_1to41++;
                    this.nextBubble.text = this.count_1to41.ToString().PadLeft(2, '0');
                    Instantiate(this.teleport_particle, collision.collider.transform.position, this.transform.rotation);
                    Destroy(collision.collider.transform.root.gameObject);
                    GameManager.bubbleScore += 100;
                    GameManager.bubbleCount ++;
                }
            }
            // A name containing "Lant" pays the same 5000 points as a 5000p bonus and destroys
            // only this collider's object, not its root.
            if (collision.collider.name.IndexOf("Lant") > -1) {
                Instantiate(this.yellow_particles, this.transform.position, this.transform.rotation);
                GameManager.bonScore += 5000;
                GameManager.bon5000 ++;
                Destroy(collision.collider.gameObject);
            }
            // The first matching substring picks the reward. A "bonus" name that matches none of
            // them still plays the sound and is destroyed, but gives no score.
            if (collision.collider.name.IndexOf("bonus") > -1) {
                if (collision.collider.name.IndexOf("100p") > -1) {
                    Instantiate(this.green_particles, this.transform.position, this.transform.rotation);
                    GameManager.bonScore += 100;
                    GameManager.bon100 ++;
                } else if (collision.collider.name.IndexOf("500p") > -1) {
                    Instantiate(this.yellow_particles, this.transform.position, this.transform.rotation);
                    GameManager.bonScore += 500;
                    GameManager.bon500 ++;
                } else if (collision.collider.name.IndexOf("5000p") > -1) {
                    Instantiate(this.pink_particles, this.transform.position, this.transform.rotation);
                    GameManager.bonScore += 5000;
                    GameManager.bon5000 ++;
                } else if (collision.collider.name.IndexOf("nitro") > -1) {
                    Instantiate(this.blue_particles, this.transform.position, this.transform.rotation);
                    GameManager.bonScore += 2500;
                    GameManager.nitroEnabled = true;
                    GameManager.nitroTime = 50;
                } else if (collision.collider.name.IndexOf("teleport") > -1) {
                    Instantiate(this.teleport_particle, this.transform.position, this.transform.rotation);
                    GameManager.bonScore += 2500;
                    GameManager.teleportEnabled = true;
                    GameManager.teleports = 3;
                } else if (collision.collider.name.IndexOf("mirror") > -1) {
                    Instantiate(this.red_particles, this.transform.position, this.transform.rotation);
                    GameManager.bonScore += 2500;
                    GameManager.mirrorEnabled = true;
                } else if (collision.collider.name.IndexOf("jump") > -1) {
                    Instantiate(this.yellow_particles, this.transform.position, this.transform.rotation);
                    GameManager.bonScore += 2500;
                    GameManager.superjumpEnabled = true;
                }
                if (GameManager.instance.can_sfx()) {
                    this.audioBonus.audio.Play();
                }
                Destroy(collision.collider.gameObject);
            }
        }
        // Every call clears last_trig after half a second, even a call that was skipped. It clears
        // whatever value the guard holds at that moment, including a name set by a later call.
        yield return new WaitForSeconds(0.5f);
        GameManager.last_trig = string.Empty;
    }
}
