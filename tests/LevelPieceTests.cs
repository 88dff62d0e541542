/*
 * Builds small scenes for individual level pieces (lever gates, door triggers, moving platforms,
 * the follow camera, pinball parts and option-driven lighting) and runs each through the player
 * console. Shared prefixes supply the GameManager plus whatever objects a piece needs.
 * Platform01's 62 degrees over 100 steps at 31 degrees a second means 50 steps make a second,
 * which is the scale behind the waits below.
 */
using System.Linq;
using Xunit;

public class LevelPieceTests
{
	const string Manager = @"
obj GM
add GM GameManager
add GM AudioSource
";

	// A lever whose gate carries its own Level7_Lever, as the game's gate does.
	const string Lever = Manager + @"
obj Hand
add Hand Collider
obj Ign
add Ign Collider
obj LeverArm
add LeverArm Animation
obj Gate
add Gate Level7_Lever
add Gate AudioSource
set Gate.Level7_Lever.gate Gate
set Gate.Level7_Lever.gateSound new AudioClip
obj Lever
add Lever Level7_Lever
add Lever AudioSource
add Lever Collider
set Lever.Level7_Lever.ignore Ign
set Lever.Level7_Lever.gate Gate
set Lever.Level7_Lever.leverGO LeverArm
set Lever.Level7_Lever.leverSound new AudioClip
set Lever.Level7_Lever.gateSound new AudioClip
run 1
";

	// A door trigger with its HUD and a gameTimer (kept from starting) holding the cameras.
	const string Doors = Manager + @"
obj camera_Main
add camera_Main Camera
add camera_Main Collider
obj camera_Top
add camera_Top Camera
set camera_Top.Camera.enabled false
obj camPOV
add camPOV Camera
obj camLOCK
add camLOCK Camera
obj Timer
add Timer GUIText
add Timer GUITexture
add Timer gameTimer
set Timer.gameTimer.enabled false
set Timer.gameTimer.timer Timer
set Timer.gameTimer.pause_gui Timer
set Timer.gameTimer.camMain camera_Main
set Timer.gameTimer.camTop camera_Top
set gameTimer.camPOV camPOV
set gameTimer.camLOCK camLOCK
obj GUI_Key_Items
obj GUI_Rotational_Score
obj GUI_Bonus_Score
obj GUI_Ghost_Score
obj GUI_Message_Area
obj Key
obj FrontDoor
obj BackDoor
obj DoorTrigger
add DoorTrigger Doors
set DoorTrigger.Doors.frontDoor FrontDoor
set DoorTrigger.Doors.backDoor BackDoor
set DoorTrigger.Doors.key Key
run 1
";

	/// <summary>
	/// The camera starts 6 behind and 1.4 above the origin, where the Ball target stays until a
	/// test moves it.
	/// </summary>
	const string Follow = Manager + @"
obj Ball
add Ball Rigidbody
obj Cam
add Cam Rigidbody
add Cam Collider
add Cam SmoothFollow
pos Cam 0 1.4 -6
";

	/// <summary>
	/// Body is a collider child of Car. Collisions with it are expected to change the root Car's
	/// velocity, which starts at (3, 4, 5) so untouched components are visible.
	/// </summary>
	const string Level4 = @"
obj Car
add Car Rigidbody
add Car Collider
obj Body Car
add Body Collider
set Car.Rigidbody.velocity 3,4,5
";

	/// <summary>
	/// Blank lines are kept, so tests that compare everything filter out empty entries themselves.
	/// </summary>
	static string[] Lines(string commands) { return PlayerConsole.Run(commands).Split('\n'); }

	[Fact]
	public void LeverRaisesTheGateAndKeepsItUpThenLowersIt_IgnoringAPullWhileOneRuns()
	{
		// Three pulls: the second comes while the first is still running and is ignored. The gate
		// is up after 300 steps and still up 100 later, then the third pull lowers it.
		string[] output = Lines(Lever + @"
send Lever OnTriggerEnter Hand
run 150
send Lever OnTriggerEnter Hand
run 150
show Gate
run 100
show Gate
send Lever OnTriggerEnter Hand
run 200
show Gate
");
		Assert.Equal(2, output.Count(l => l == "Gate position (0, 20.017, 0) rotation (0, 0, 0) active true"));
		Assert.Contains("Gate position (0, -0.508, 0) rotation (0, 0, 0) active true", output);
		// Two lever sounds mean the ignored pull plays nothing.
		Assert.Equal(2, output.Count(l => l == "audio: Lever plays leverSound"));
	}

	[Fact]
	public void PausedLeverStillRaisesTheGateWithoutSound()
	{
		string output = PlayerConsole.Run(Lever + @"
set GameManager.pausing true
send Lever OnTriggerEnter Hand
run 200
show Gate
");
		// The gate rises while paused, but no audio line of any kind is printed.
		Assert.Contains("Gate position (0, 20.017, 0)", output);
		Assert.DoesNotContain("audio:", output);
	}

	[Fact]
	public void CameraLeavingTheDoorTriggerSwingsTheDoorsHidesAndRestoresTheHudAndChangesTheView()
	{
		string[] output = Lines(Doors + @"
send DoorTrigger OnTriggerExit camera_Main
run 300
show BackDoor
show camera_Main.Camera.enabled
show camera_Top.Camera.enabled
show Key
send DoorTrigger OnTriggerExit camera_Main
run 2
show GUI_Message_Area
run 300
show FrontDoor
show BackDoor
show GUI_Key_Items
show GUI_Message_Area
show camera_Main.Camera.enabled
show camera_Top.Camera.enabled
show camPOV.Camera.enabled
show camLOCK.Camera.enabled
");
		// First exit: after 300 steps the back door has swung, the top camera has replaced the
		// main one and the key is hidden. Second exit: the message area hides within 2 steps.
		// After 300 more the front door has swung, the back door is back, the HUD returns and the
		// main camera is the only one on.
		string[] expected = {
			"BackDoor position (0, 0, 0) rotation (270.152, 0, 0) active true",
			"camera_Main.Camera.enabled = false", "camera_Top.Camera.enabled = true",
			"Key position (0, 0, 0) rotation (0, 0, 0) active false",
			"GUI_Message_Area position (0, 0, 0) rotation (0, 0, 0) active false",
			"FrontDoor position (0, 0, 0) rotation (270.152, 0, 0) active true",
			"BackDoor position (0, 0, 0) rotation (359.847, 0, 0) active true",
			"GUI_Key_Items position (0, 0, 0) rotation (0, 0, 0) active true",
			"GUI_Message_Area position (0, 0, 0) rotation (0, 0, 0) active true",
			"camera_Main.Camera.enabled = true", "camera_Top.Camera.enabled = false",
			"camPOV.Camera.enabled = false", "camLOCK.Camera.enabled = false",
		};
		// Every non-empty line must match in order, so any extra output, an error included, fails
		// the test.
		Assert.Equal(expected, output.Where(l => l.Length > 0));
	}

	[Fact]
	public void OnlyTheMainCameraLeavingMovesTheDoors()
	{
		string output = PlayerConsole.Run(Doors + @"
obj Car
add Car Collider
send DoorTrigger OnTriggerExit Car
run 300
show BackDoor
show camera_Main.Camera.enabled
");
		// A collider other than camera_Main leaves the doors and cameras as they were.
		Assert.Contains("BackDoor position (0, 0, 0) rotation (0, 0, 0)", output);
		Assert.Contains("camera_Main.Camera.enabled = true", output);
		Assert.DoesNotContain("error", output);
	}

	[Fact]
	public void Platform05WaitsTwoSecondsThenReachesItsPoint()
	{
		string[] output = Lines(@"
obj P5
add P5 Platform_05
run 95
show P5
run 40
show P5
");
		// 95 steps is just under the two-second wait of 100 steps, so the platform is still at the
		// origin. By 135 steps it has reached its point.
		Assert.Contains("P5 position (0, 0, 0) rotation (0, 0, 0) active true", output);
		Assert.Contains("P5 position (40.005, -139.184, 163.797) rotation (0, 0, 0) active true", output);
	}

	[Fact]
	public void Platform01Turns31DegreesASecond()
	{
		string output = PlayerConsole.Run(@"
obj P1
add P1 Platform_01
run 100
show P1
");
		Assert.Contains("P1 position (0, 0, 0) rotation (0, 0, 62) active true", output);
	}

	[Fact]
	public void FollowCameraEasesBackToItsDistanceAndFollowsTheTarget()
	{
		string[] output = Lines(Follow + @"
set Cam.SmoothFollow.distance 6
set SmoothFollow.target Ball
run 300
show Cam.SmoothFollow.distance
show Cam
pos Ball 0 0 50
run 300
show Cam
");
		// Distance eases from 6 to 3.5, which puts the camera at z -3.5. The pitch 21.801 is
		// atan(1.4 / 3.5), the angle down to the target.
		Assert.Contains("Cam.SmoothFollow.distance = 3.5", output);
		Assert.Contains("Cam position (0, 1.4, -3.5) rotation (21.801, 0, 0) active true", output);
		// Moving the ball to z 50 leaves the camera at 50 minus 3.5, at the same height and angle.
		Assert.Contains("Cam position (0, 1.4, 46.5) rotation (21.801, 0, 0) active true", output);
	}

	[Fact]
	public void TeleportSnapsTheFollowCameraBehindTheTargetAtOnce()
	{
		string[] output = Lines(Follow + @"
set SmoothFollow.target Ball
run 1
set GameManager.teleporting true
set GameManager.teleportingCam true
pos Ball 100 5 100
run 1
show Cam
show GameManager.teleporting
");
		// One step after the flags are set, the camera sits at the ball's (100, 5, 100) plus (0,
		// 1.4, -3.5), and teleporting has been cleared.
		Assert.Contains("Cam position (100, 6.4, 96.5) rotation (21.801, 0, 0) active true", output);
		Assert.Contains("GameManager.teleporting = false", output);
	}

	[Fact]
	public void FollowCameraWaitsForATargetAndTurnsTriggerOnlyForLevelGeometry()
	{
		// The wall sits at (0, 0.7, -1.75), midway between the ball at the origin and the camera.
		// Without a target, the camera stays unturned and isTrigger stays false.
		string[] output = Lines(Follow + @"
obj Level_Wall
add Level_Wall Collider
pos Level_Wall 0 0.7 -1.75
pos Cam 0 1.4 -3.5
run 5
show Cam
show Cam.Collider.isTrigger
set SmoothFollow.target Ball
run 1
show Cam.Collider.isTrigger
set Level_Wall.GameObject.name Rock
run 45
show Cam.Collider.isTrigger
run 15
show Cam.Collider.isTrigger
");
		Assert.Contains("Cam position (0, 1.4, -3.5) rotation (0, 0, 0) active true", output);
		// Renaming the wall to Rock leaves isTrigger true after 45 steps, and it only returns to
		// false after 15 more.
		Assert.Equal(new[] { "false", "true", "true", "false" },
			output.Where(l => l.StartsWith("Cam.Collider.isTrigger")).Select(l => l.Substring(l.Length - 5).Trim()));
	}

	[Fact]
	public void PaddleColliderLaunchesOnlyOnceAfterThePaddleTriggerArmsIt()
	{
		string[] output = Lines(Level4 + @"
obj Level4
add Level4 Animation
obj PaddleTrig Level4
add PaddleTrig Level4_Paddles
obj PaddleCol Level4
add PaddleCol Level4_Collider
set PaddleCol.Level4_Collider.padd PaddleTrig
send PaddleCol OnCollisionEnter Body
show Car.Rigidbody.velocity
send PaddleTrig OnTriggerEnter Car
show Level4.Animation.isPlaying
send PaddleCol OnCollisionEnter Body
show Car.Rigidbody.velocity
set Car.Rigidbody.velocity 3,4,5
send PaddleCol OnCollisionEnter Body
show Car.Rigidbody.velocity
");
		// A collision before the paddle trigger has fired changes nothing. Once armed, the
		// collision sets y to 10 and z to -20 while x keeps its 3. A second collision after the
		// velocity is reset changes nothing.
		Assert.Equal(new[] { "(3, 4, 5)", "true", "(3, 10, -20)", "(3, 4, 5)" },
			output.Where(l => l.Contains(" = ")).Select(l => l.Substring(l.IndexOf(" = ") + 3)));
	}

	[Fact]
	public void PuncherStartsAtItsFixedPlaceAndPunchesTheRootBody()
	{
		string[] output = Lines(Level4 + @"
obj PunchRoot
add PunchRoot Animation
obj Punch PunchRoot
add Punch Level4_Punch
run 1
show Punch
send Punch OnTriggerEnter Body
show Car.Rigidbody.velocity
show PunchRoot.Animation.isPlaying
send Punch move_puncher 2
show Punch
");
		// After one step the puncher is at its fixed place. The hit sets the root Car's z velocity
		// to -50 and keeps x and y. move_puncher 2 then lowers z from 52.625 to 50.625.
		Assert.Contains("Punch position (-26.437, -6.105, 52.625) rotation (0, 0, 0) active true", output);
		Assert.Contains("Car.Rigidbody.velocity = (3, 4, -50)", output);
		Assert.Contains("PunchRoot.Animation.isPlaying = true", output);
		Assert.Contains("Punch position (-26.437, -6.105, 50.625) rotation (0, 0, 0) active true", output);
	}

	[Fact]
	public void BallReturnSendsBackOnlyPinballs()
	{
		string[] output = Lines(Level4 + @"
obj Pinball_1
add Pinball_1 Collider
obj Return
add Return BallReturn
send Return OnTriggerEnter Pinball_1
send Return OnTriggerEnter Car
show Pinball_1
show Car
");
		// The pinball is moved to the fixed return point, while the Car, which is not a pinball,
		// stays at the origin.
		Assert.Contains("Pinball_1 position (-26.321, -6.224, 43.325) rotation (0, 0, 0) active true", output);
		Assert.Contains("Car position (0, 0, 0) rotation (0, 0, 0) active true", output);
	}

	[Fact]
	public void SpinnersTurnAndSpinPlatformsMoveToTheirPointsAfterTwoSeconds()
	{
		string[] output = Lines(@"
obj Key
add Key SpinKey
obj Bonus
add Bonus bonus_1to41_Spinner
obj sign Bonus
obj 1to41 Bonus
obj Long
add Long Platform_Spin_Long
obj Short
add Short Platform_Spin_Short
run 50
show Key
show sign
show 1to41
show Long
run 100
show Long
show Short
");
		// After 50 steps the key has turned 50 degrees, and both children of the bonus spinner
		// have pitched 25. Long is still at the origin, and after 100 more steps both platforms
		// are at their points.
		Assert.Contains("Key position (0, 0, 0) rotation (0, 0, 50) active true", output);
		Assert.Contains("sign position (0, 0, 0) rotation (25, 0, 0) active true", output);
		Assert.Contains("1to41 position (0, 0, 0) rotation (25, 0, 0) active true", output);
		Assert.Contains("Long position (0, 0, 0) rotation (0, 0, 0) active true", output);
		Assert.Contains("Long position (16.306, 50.75, 358.028) rotation (0, 0, 0) active true", output);
		Assert.Contains("Short position (16.306, 50.75, 147.382) rotation (0, 0, 0) active true", output);
	}

	[Theory]
	[InlineData("1", "true", "false", "false false RGBA(1, 1, 0.3, 1) false Soft ForceVertex true ForceVertex")]
	[InlineData("0", "false", "true", "true true RGBA(1, 1, 1, 1) true None Auto false Auto")]
	public void ShadowLightAndNightControllersFollowTheOptions(string night, string on, string envShadows, string expected)
	{
		string output = PlayerConsole.Run(@"
set GameManager.opt_nighttime " + night + @"
set GameManager.opt_nighttimeoptimum " + on + @"
set GameManager.opt_realshadows " + on + @"
set GameManager.opt_forcelights " + on + @"
set GameManager.opt_environmentshadows " + envShadows + @"
set SystemInfo.supportsShadows false
obj Env
add Env Renderer
add Env envShadowController
obj Fake
add Fake fakeShadowController
obj FakePart Fake
obj Sun
add Sun Light
add Sun lightShadowController
obj Night
add Night Light
add Night nighttimeController
obj NightLamp Night
# starts the other way from what the controller should leave it
set NightLamp.GameObject.active " + envShadows + @"
run 1
show Env.Renderer.castShadows
show Env.Renderer.receiveShadows
show Env.Renderer.material.color
show FakePart
show Sun.Light.shadows
show Sun.Light.renderMode
show NightLamp
show Night.Light.renderMode
");
		// Each "x = y" line contributes y, and each object line contributes its final word, the
		// active flag. The result is the eight readings in show order, joined with spaces.
		string shown = string.Join(" ", output.Split('\n').Where(l => l.Length > 0)
			.Select(l => l.Contains(" = ") ? l.Substring(l.IndexOf(" = ") + 3) : l.Substring(l.LastIndexOf(' ') + 1)));
		Assert.Equal(expected, shown);
	}

	[Theory]
	[InlineData(3, "cube3")]
	[InlineData(11, "material")]
	public void SkyTakesTheChosenCubeMapAndKeepsItsOwnForAnyOtherChoice(int choice, string material)
	{
		string output = PlayerConsole.Run(@"
set GameManager.env_choice " + choice + @"
obj Sky
add Sky Renderer
set Sky.Renderer.material new Material
add Sky swapCubeMap
set Sky.swapCubeMap.cube3 new Material
set Sky.swapCubeMap.cube10 new Material
run 1
show Sky.Renderer.material
");
		// The name printed is the field the material was assigned through. The trailing newline
		// keeps "material" from matching a longer name.
		Assert.Contains("Sky.Renderer.material = " + material + "\n", output);
	}
}
