/*
 * Tests the car's driving, air control, button actions, trick scoring and pickups by running text
 * command scripts through PlayerConsole and checking the lines it prints. Each test adds its own
 * commands after the shared scene. The assertions look at the printed lines: "show" lines (a "name
 * = value" line, or position, rotation and active state), "audio:" and "load:" lines, and lines
 * starting with "error". In these scripts "run N" advances N frames. The key, axis, send, pos and
 * rot commands change input, collisions or placement between runs.
 */
using System.Linq;
using Xunit;

// The car as its fields ask: four wheels under it, its audio children, the HUD objects Car.Start
// finds by name, a GameManager, sane drive numbers, and the round started. Rear-wheel drive and
// front-wheel steering; every wheel starts on the ground.
public class CarTests
{
	/// <summary>
	/// Each obj line creates an object, with an optional parent. Each add line attaches a
	/// component, and each set line assigns a field. The Car.Car lines wire the Car's references to
	/// the objects above; audio_brakes shares Audio_Engine with the engine sound.
	/// </summary>
	const string Scene = @"
obj GM
add GM GameManager
add GM AudioSource
obj superspinout
add superspinout GUITexture
obj trickmaster
add trickmaster GUITexture
set trickmaster.GUITexture.enabled false
obj collectedError
add collectedError GUIText
obj nextBubble
add nextBubble GUIText
obj timer
add timer GUITexture
obj imgPower
add imgPower GUITexture
obj Ground
add Ground Collider
obj fx
add fx ParticleEmitter
prefab fx
obj Car
add Car Rigidbody
add Car Car
obj Mirror Car
obj camPOV Car
add camPOV Camera
obj Audio_Engine Car
add Audio_Engine AudioSource
obj Audio_Hangtime Car
add Audio_Hangtime AudioSource
obj Audio_Superspin Car
add Audio_Superspin AudioSource
obj Audio_Bonus Car
add Audio_Bonus AudioSource
set Audio_Bonus.AudioSource.clip new AudioClip
obj Voice Car
add Voice AudioSource
obj bump Car
add bump AudioSource
obj exL Car
add exL ParticleEmitter
obj exR Car
add exR ParticleEmitter
obj FL Car
obj FR Car
obj BL Car
obj BR Car
add FL Wheel
add FR Wheel
add BL Wheel
add BR Wheel
add FL Collider
add FR Collider
add BL Collider
add BR Collider
set Car.Car.wheelFL FL
set Car.Car.wheelFR FR
set Car.Car.wheelBL BL
set Car.Car.wheelBR BR
set Car.Car.camPOV camPOV
set Car.Car.audio_engine Audio_Engine
set Car.Car.audio_spinout Audio_Superspin
set Car.Car.audio_hangtime Audio_Hangtime
set Car.Car.audio_brakes Audio_Engine
set Car.Car.audioBonus Audio_Bonus
set Car.Car.bump bump
set Car.Car.exhaust_l exL
set Car.Car.exhaust_r exR
set Car.Car.teleport_particle fx
set Car.Car.pink_particles fx
set Car.Car.green_particles fx
set Car.Car.yellow_particles fx
set Car.Car.blue_particles fx
set Car.Car.red_particles fx
set Car.Car.imgPower imgPower
set Car.Car.timer timer
set Car.Car.hangTime new AudioClip
set Car.Car.hangTimeA new AudioClip
set Car.Car.hangTimeI new AudioClip
set Car.Car.rearWheelDrive true
set Car.Car.frontWheelSteering true
set Car.Car.maxMotorSpeed 30
set Car.Car.maxAcceleration 20
set Car.Car.maxTorque 300
set Car.Car.minTorque 60
set Car.Car.highSpeed 40
set Car.Car.maxSteeringAngle 30
set Car.Car.minSteeringAngle 10
set GameManager.can_start true
";

	/// <summary>
	/// One wheel's OnCollisionExit sets the static Wheel.wheeloff, which every wheel shares. The
	/// whole car then counts as airborne until some wheel receives OnCollisionStay.
	/// </summary>
	const string Air = "send FL OnCollisionExit Ground\n";

	/// <summary>
	/// Every test runs on the same scene, with its own commands added after it.
	/// </summary>
	static string[] Run(string commands)
	{
		// Splitting the output on newlines gives one entry per printed line, which is what the
		// Contains, Equal and Where checks below compare against.
		return PlayerConsole.Run(Scene + commands).Split('\n');
	}

	[Fact]
	public void ThrottleDrivesTheCar()
	{
		// One frame runs with no input, then ten frames run with full throttle before the car is
		// inspected.
		string[] output = Run("run 1\naxis Vertical 1\nrun 10\nshow Car.Rigidbody.velocity\nshow Car\n");
		// With no steering, the rear wheels push along world z, so velocity has no x or y part.
		Assert.Contains("Car.Rigidbody.velocity = (0, 0, 3.768)", output);
		// The car has moved forward along z only and has not turned.
		Assert.Contains("Car position (0, 0, 0.423) rotation (0, 0, 0) active true", output);
		// No line may start with "error", so every command and object name in the script resolved.
		Assert.DoesNotContain(output, l => l.StartsWith("error"));
	}

	// A driven wheel pushes along its own forward, so steered driven wheels bend the path; off the
	// ground no wheel pushes.
	[Theory]
	[InlineData("set Car.Car.rearWheelDrive false\nset Car.Car.frontWheelDrive true\n", "(0.635, 0, 3.714)")]
	[InlineData(Air, "(0, 0, 0)")]
	public void DrivenWheelsPushAlongTheirOwnForwardOnlyOnTheGround(string setup, string velocity)
	{
		// In the front-drive case the turned front wheels push partly sideways, which gives the x
		// component. In the Air case Wheel.FixedUpdate skips its push, so velocity stays zero.
		string[] output = Run(setup + "run 1\naxis Vertical 1\naxis Horizontal 1\nrun 10\nshow Car.Rigidbody.velocity\n");
		Assert.Contains("Car.Rigidbody.velocity = " + velocity, output);
	}

	// One impulse a press of 250 (pitch) or 100 roll + 200 yaw, over mass 1 and 0.02 s; none
	// without shift or on the ground.
	[Theory]
	[InlineData(Air, "left shift", "up", "(5, 0, 0)")]
	[InlineData(Air, "right shift", "down", "(-5, 0, 0)")]
	[InlineData(Air, "left shift", "left", "(0, -4, 2)")]
	[InlineData(Air, "none", "up", "(0, 0, 0)")]
	[InlineData("", "left shift", "up", "(0, 0, 0)")]
	public void ShiftAndArrowsTurnTheCarInTheAir(string setup, string shift, string arrow, string spin)
	{
		// Shift and an arrow key stay held for three frames, and the expected angular velocity is
		// a single impulse's worth.
		string[] output = Run(setup + "run 1\nkey " + shift + " down\nkey " + arrow + " down\nrun 3\nshow Car.Rigidbody.angularVelocity\n");
		Assert.Contains("Car.Rigidbody.angularVelocity = " + spin, output);
	}

	// A held button acts once; let go and pressed again it acts again. A teleport turns to the
	// spot's heading and keeps pitch and roll.
	[Fact]
	public void JumpResetMirrorAndTeleportActOncePerPress()
	{
		// Each control is held for 60 frames, released, then pressed again for one frame, with a
		// show after each half. Mirror and teleport are enabled up front, so only the press rule
		// is under test.
		string[] output = Run(@"
set GameManager.mirrorEnabled true
set GameManager.env_choice 2
set GameManager.teleports 3
set GameManager.teleportEnabled true
obj Cam
add Cam Rigidbody
add Cam Collider
add Cam SmoothFollow
set SmoothFollow.target Car
run 1
key jump down
run 60
show Car.Rigidbody.velocity
key jump up
run 1
key jump down
run 1
key jump up
show Car.Rigidbody.velocity
set Car.Rigidbody.velocity 0,0,0
pos Car 0 0 0
rot Car 0 0 30
key reset down
run 60
show Car
key reset up
run 1
key reset down
run 1
key reset up
show Car
pos Car 0 0 0
key mirror down
run 60
show Car
key mirror up
run 1
key mirror down
run 1
key mirror up
show Car
rot Car 10 0 5
key teleport down
run 60
show Car
show GameManager.teleports
key teleport up
pos Car 0 0 0
run 1
key teleport down
run 2
show GameManager.teleports
show Car
");
		// The lines come in pairs, one after the long hold and one after the second press. Jump
		// velocity goes from 60 to 120, and reset lifts by 0.65 and moves forward by 0.5 each
		// press. Mirror turns the car to 180 and back to 0. Teleport spends one charge each press,
		// 3 to 2 to 1, and lands on the same spot both times.
		string[] expected =
		{
			"Car.Rigidbody.velocity = (0, 60, 0)",
			"Car.Rigidbody.velocity = (0, 120, 0)",
			"Car position (0, 0.65, 0.5) rotation (0, 0, 0) active true",
			"Car position (0, 1.3, 1) rotation (0, 0, 0) active true",
			"Car position (0, 0, 0) rotation (0, 180, 0) active true",
			"Car position (0, 0, 0) rotation (0, 0, 0) active true",
			"Car position (37.477, 13.431, 11.35) rotation (10, 261.085, 5) active true",
			"GameManager.teleports = 2",
			"GameManager.teleports = 1",
			"Car position (37.477, 13.431, 11.35) rotation (10, 261.085, 5) active true",
		};
		// Only Car and GameManager lines are kept, and their order must match the list exactly.
		Assert.Equal(expected, output.Where(l => l.StartsWith("Car") || l.StartsWith("GameManager")));
	}

	// Jump and reset need the ground, a repeat waits a second after the last, superjump pushes
	// 7000, mirror needs its pickup, teleport a charge and the pickup.
	[Theory]
	[InlineData(Air + "run 1\nkey jump down\nrun 1\nshow Car.Rigidbody.velocity", "Car.Rigidbody.velocity = (0, 0, 0)")]
	[InlineData("run 1\nkey jump down\nrun 1\nkey jump up\nrun 10\nkey jump down\nrun 1\nshow Car.Rigidbody.velocity", "Car.Rigidbody.velocity = (0, 60, 0)")]
	[InlineData("set GameManager.superjumpEnabled true\nrun 1\nkey jump down\nrun 1\nshow Car.Rigidbody.velocity", "Car.Rigidbody.velocity = (0, 140, 0)")]
	[InlineData(Air + "run 1\nkey reset down\nrun 1\nshow Car", "Car position (0, 0, 0) rotation (0, 0, 0) active true")]
	[InlineData("run 1\nkey reset down\nrun 1\nkey reset up\nrun 10\nkey reset down\nrun 1\nshow Car", "Car position (0, 0.65, 0.5) rotation (0, 0, 0) active true")]
	[InlineData("run 1\nkey mirror down\nrun 1\nshow Car", "Car position (0, 0, 0) rotation (0, 0, 0) active true")]
	[InlineData("set GameManager.env_choice 2\nset GameManager.teleportEnabled true\nrun 1\nkey teleport down\nrun 2\nshow Car", "Car position (0, 0, 0) rotation (0, 0, 0) active true")]
	[InlineData("set GameManager.env_choice 2\nset GameManager.teleports 3\nrun 1\nkey teleport down\nrun 2\nshow Car", "Car position (0, 0, 0) rotation (0, 0, 0) active true")]
	public void ControlsRefuseWhatTheirRulesForbid(string commands, string line)
	{
		// The refused cases expect the starting state. The repeat and superjump rows expect the
		// velocity or position that their rule allows.
		Assert.Contains(line, Run(commands + "\n"));
	}

	// Half the spin rate (rounded, halves to even) each frame while airborne above 3.5 rad/s.
	[Theory]
	[InlineData(Air, "5,0,0", 2)]
	[InlineData(Air, "9,0,0", 4)]
	[InlineData(Air, "3.5,0,0", 0)]
	[InlineData("", "5,0,0", 0)]
	public void AirborneSpinScoresRotScore(string setup, string spin, int score)
	{
		// Worked numbers: 5 rad/s gives 2.5, which rounds to 2. 9 rad/s gives 4.5, which rounds to
		// 4. 3.5 is not above the threshold, and on the ground nothing scores.
		string[] output = Run(setup + "run 1\nset Car.Rigidbody.angularVelocity " + spin + "\nrun 1\nshow GameManager.rotScore\n");
		Assert.Contains("GameManager.rotScore = " + score, output);
	}

	// The award turns spin scoring off for two seconds, so a held spin counts once.
	[Fact]
	public void SpinningOverSixTenthsOfASecondCreditsOneSuperSpin()
	{
		// 40 frames is 0.8 s, which passes the 0.6 s super-spin threshold. The count is checked
		// again 100 frames later.
		string[] output = Run(Air + "run 1\nset Car.Rigidbody.angularVelocity 5,0,0\nrun 40\nshow GameManager.superSpin\nrun 100\nshow GameManager.superSpin\n");
		Assert.Equal(new[] { "GameManager.superSpin = 1", "GameManager.superSpin = 1" }, output.Where(l => l.StartsWith("GameManager")));
	}

	// The speed pickup keeps the landing sound, so the air loop goes on after the next landing.
	[Fact]
	public void ALandingAfterASpeedPickupKeepsTheSpinScoring()
	{
		// The car is sent into the speed pickup, flies, lands for five frames, then takes off
		// again spinning.
		string[] output = Run(@"obj speed_up
add speed_up Collider
run 1
send Car OnTriggerEnter speed_up
" + Air + @"run 5
send FL OnCollisionStay Ground
run 5
" + Air + @"set Car.Rigidbody.angularVelocity 5,0,0
run 5
show GameManager.rotScore
");
		// No "error:" line means the landing after the pickup ran without failing.
		Assert.DoesNotContain(output, l => l.StartsWith("error:"));
		// Five airborne frames at 5 rad/s each add round(2.5) = 2, for a total of 10.
		Assert.Contains("GameManager.rotScore = 10", output);
	}

	// Each tier counts once a jump (1.8 s, 3 s, 4 s) and landing re-arms them.
	[Fact]
	public void HangTimeOfTwoSecondsCountsHangTime()
	{
		// 80 frames is 1.6 s, under the 1.8 s tier. 100 frames is 2 s, which awards it. 160 frames
		// is 3.2 s, which adds the 3 s tier. After a one-frame landing, a new 100-frame jump
		// awards the 1.8 s tier again.
		string[] output = Run(Air + @"run 80
show GameManager.hangTime
run 20
show GameManager.hangTime
run 60
show GameManager.hangTime
show GameManager.hangTimeA
send FL OnCollisionStay Ground
run 1
send FL OnCollisionExit Ground
run 100
show GameManager.hangTime
");
		// The filter keeps any line containing "hangTime", including the audio lines, so the order
		// also shows that each clip plays before its counter is shown.
		Assert.Equal(new[] { "GameManager.hangTime = 0", "audio: Car/Audio_Hangtime plays hangTime", "GameManager.hangTime = 1",
			"audio: Car/Audio_Hangtime plays hangTimeA", "GameManager.hangTime = 1", "GameManager.hangTimeA = 1",
			"audio: Car/Audio_Hangtime plays hangTime", "GameManager.hangTime = 2" },
			output.Where(l => l.Contains("hangTime")));
	}

	/// <summary>
	/// A bonus collider's name picks its award. Here "bonus" plus "500p" selects the 500-point
	/// branch.
	/// </summary>
	[Fact]
	public void Bonus500pPickupAdds500()
	{
		// The object is entered, given one frame, then its score, its counter and the object
		// itself are shown.
		string[] output = Run("obj bonus_500p\nadd bonus_500p Collider\nrun 1\nsend Car OnTriggerEnter bonus_500p\nrun 1\nshow GameManager.bonScore\nshow GameManager.bon500\nshow bonus_500p\n");
		// The pickup sound plays through the Car's Audio_Bonus source.
		Assert.Contains("audio: Car/Audio_Bonus plays clip", output);
		// The bonus score starts at zero, so one 500p pickup leaves it at exactly 500.
		Assert.Contains("GameManager.bonScore = 500", output);
		// Only the 500 counter increments.
		Assert.Contains("GameManager.bon500 = 1", output);
		// The collider's object is destroyed on pickup, so showing it reports that it no longer
		// exists.
		Assert.Contains("error: no object bonus_500p", output);
	}

	// The same name again within half a second is a repeat and scores nothing.
	[Fact]
	public void ARepeatedPickupWithinHalfASecondIsIgnored()
	{
		// Three separate objects share the child name bonus_500p. The second hit comes one frame
		// after the first, so it matches last_trig and is skipped. The 30 frames after it pass the
		// half-second clear, so the third hit scores.
		string[] output = Run(@"obj a
obj bonus_500p a
add a/bonus_500p Collider
obj b
obj bonus_500p b
add b/bonus_500p Collider
obj c
obj bonus_500p c
add c/bonus_500p Collider
run 1
send Car OnTriggerEnter a/bonus_500p
run 1
send Car OnTriggerEnter b/bonus_500p
run 30
show GameManager.bonScore
send Car OnTriggerEnter c/bonus_500p
run 1
show GameManager.bonScore
");
		// The first hit gives 500 and the skipped one adds nothing. The third hit lifts the total
		// to 1000.
		Assert.Equal(new[] { "GameManager.bonScore = 500", "GameManager.bonScore = 1000" }, output.Where(l => l.StartsWith("GameManager")));
	}

	// Bubbles go in order: the bubble's root must be named with the current count.
	[Theory]
	[InlineData("1", "02", "100", "false")]
	[InlineData("2", "01", "0", "true")]
	public void ABubbleInTurnAdvancesTheCounter(string root, string next, string score, string error)
	{
		// The bubble's root object is named after the test's root value. The next-bubble label,
		// the bubble score, the error text and the bubble itself are then shown.
		string[] output = Run(@"set GameManager.gameMode 1to21
set collectedError.GUIText.enabled false
obj " + root + @"
obj sphere_bubble " + root + @"
add sphere_bubble Collider
run 1
send Car OnTriggerEnter sphere_bubble
run 1
show nextBubble
show GameManager.bubbleScore
show collectedError.GUIText.enabled
show sphere_bubble
");
		// With root "1" the counter advances and the label pads it to "02". With root "2" the
		// label stays at "01".
		Assert.Contains("nextBubble position (0, 0, 0) rotation (0, 0, 0) active true text \"" + next + "\"", output);
		// A bubble taken in turn adds 100 and a refused one adds nothing.
		Assert.Contains("GameManager.bubbleScore = " + score, output);
		// The error text turns on only for the bubble taken out of turn.
		Assert.Contains("collectedError.GUIText.enabled = " + error, output);
		// A bubble taken out of turn stays for its turn.
		Assert.Equal(error == "true", output.Any(l => l.StartsWith("sphere_bubble position")));
	}

	// Bubble 13 counts only with three seconds in the air.
	[Fact]
	public void BubbleThirteenCountsAfterThreeSecondsInTheAir()
	{
		// The count is set to 13, then the car spends 160 frames (3.2 s) in the air before
		// touching bonus_3x and landing.
		string[] output = Run(@"set GameManager.gameMode 1to21
obj bonus_3x
add bonus_3x Collider
run 1
set Car.Car.count_1to41 13
" + Air + @"run 160
send Car OnTriggerEnter bonus_3x
run 5
send FL OnCollisionStay Ground
run 5
show nextBubble
");
		// The label shows 14, so bubble 13 was accepted.
		Assert.Contains("nextBubble position (0, 0, 0) rotation (0, 0, 0) active true text \"14\"", output);
	}

	/// <summary>
	/// Three goals start at their targets and hangTimeI starts one short at 4, so only the 4 s tier
	/// is left.
	/// </summary>
	[Fact]
	public void TrickGoalsReadDoneAndTheLevelEndsWithScores()
	{
		// The four trick labels and four flash textures are created for the Trick mode loop to
		// write to and flash.
		string[] output = Run(@"set GameManager.gameMode Trick
obj trick_superspin
add trick_superspin GUIText
obj trick_hangtime
add trick_hangtime GUIText
obj trick_hangtimeA
add trick_hangtimeA GUIText
obj trick_hangtimeI
add trick_hangtimeI GUIText
obj flash_superspin
add flash_superspin GUITexture
obj flash_hangtime
add flash_hangtime GUITexture
obj flash_hangtimeA
add flash_hangtimeA GUITexture
obj flash_hangtimeI
add flash_hangtimeI GUITexture
set GameManager.superSpin 20
set GameManager.hangTime 30
set GameManager.hangTimeA 10
set GameManager.hangTimeI 4
run 2
show trick_superspin
show trick_hangtimeI
" + Air + @"run 205
show trick_hangtimeI
");
		// At 4 the label shows "4/5", without the zero padding the other goals get.
		int notYet = System.Array.IndexOf(output, "trick_hangtimeI position (0, 0, 0) rotation (0, 0, 0) active true text \"4/5\"");
		// superSpin at 20 meets its target, so it already reads "Done".
		Assert.Contains("trick_superspin position (0, 0, 0) rotation (0, 0, 0) active true text \"Done\"", output);
		// The scores load must come after the "4/5" line, which shows it waited for the last goal.
		Assert.True(notYet >= 0 && System.Array.IndexOf(output, "load: _Scores") > notYet);
		// 205 airborne frames is 4.1 s, which passes the 4 s tier. hangTimeI reaches 5 and its
		// label reads "Done".
		Assert.Contains("trick_hangtimeI position (0, 0, 0) rotation (0, 0, 0) active true text \"Done\"", output);
	}
}
