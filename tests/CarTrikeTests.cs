/*
 * Runs one console script per test. Run puts the shared Scene in front of the test's commands,
 * fails on any "error:" text and returns the printed output. Shown and Count then cut that output
 * into the values each assertion checks. Air and Land switch the wheel's ground contact partway
 * through a script, so one test can compare the trike on the ground and in the air. Commands run
 * in order, so each "show" reports the state left by every earlier "run", "key" and "set".
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// The trike's jobs through the player console: a trike built as CarTrike's fields ask, with one
// WheelTrike whose ground contact (sent from the console) says whether it is in the air.
public class CarTrikeTests
{
	/// <summary>
	/// GM gets can_start so the game runs without a menu. The fx object becomes a prefab and is
	/// reused for every particle field. The HUD textures start disabled so a test can see one
	/// switched on. Only Spin, Bonus and Bump get a clip of their own, which is why those lines
	/// read "plays clip". Hang has none, and the tests look for it playing CarTrike's hangTime clip
	/// instead.
	/// </summary>
	const string Scene = @"
obj GM
add GM GameManager
add GM AudioSource
set GameManager.can_start true
obj trickmaster
add trickmaster GUITexture
set trickmaster.GUITexture.enabled false
obj collectedError
add collectedError GUIText
obj ground
add ground Collider
obj fx
add fx ParticleEmitter
prefab fx
obj power
add power GUITexture
set power.GUITexture.enabled false
obj timer
add timer GUITexture
set timer.GUITexture.enabled false
obj Trike
add Trike Rigidbody
add Trike CarTrike
obj Wheel Trike
add Wheel WheelTrike
obj ExL Trike
add ExL ParticleEmitter
obj ExR Trike
add ExR ParticleEmitter
obj Spin Trike
add Spin AudioSource
set Spin.AudioSource.clip new AudioClip
obj Hang Trike
add Hang AudioSource
obj Brakes Trike
add Brakes AudioSource
obj Bonus Trike
add Bonus AudioSource
set Bonus.AudioSource.clip new AudioClip
obj Bump Trike
add Bump AudioSource
set Bump.AudioSource.clip new AudioClip
set Trike.CarTrike.exhaust_l ExL
set Trike.CarTrike.exhaust_r ExR
set Trike.CarTrike.teleport_particle fx
set Trike.CarTrike.pink_particles fx
set Trike.CarTrike.green_particles fx
set Trike.CarTrike.yellow_particles fx
set Trike.CarTrike.blue_particles fx
set Trike.CarTrike.red_particles fx
set Trike.CarTrike.audio_spinout Spin
set Trike.CarTrike.audio_hangtime Hang
set Trike.CarTrike.audio_brakes Brakes
set Trike.CarTrike.audioBonus Bonus
set Trike.CarTrike.bump Bump
set Trike.CarTrike.hangTime new AudioClip
set Trike.CarTrike.hangTimeA new AudioClip
set Trike.CarTrike.hangTimeI new AudioClip
set Trike.CarTrike.imgPower power
set Trike.CarTrike.timer timer
";

	/// <summary>
	/// Each ends in a newline so it can be spliced between two verbatim command blocks as a line of
	/// its own.
	/// </summary>
	const string Air = "send Wheel OnCollisionExit ground\n";
	const string Land = "send Wheel OnCollisionStay ground\n";

	/// <summary>
	/// Any console error fails the test here, before its own assertions run. A misspelt object or
	/// field in a script therefore shows up as a failure rather than as a value that is quietly
	/// missing.
	/// </summary>
	static string Run(string commands)
	{
		string output = PlayerConsole.Run(Scene + commands);
		Assert.DoesNotContain("error:", output);
		return output;
	}

	// What each "show NAME" printed, in order.
	static string[] Shown(string output, string name)
	{
		// The match is on the exact prefix "NAME = ", so "GameManager.hangTime" does not pick up
		// "GameManager.hangTimeA = 0". Trim also drops any trailing '\r'. For example,
		// "GameManager.rotScore = 2" yields "2".
		return output.Split('\n').Where(l => l.StartsWith(name + " = ")).Select(l => l.Substring(name.Length + 3).Trim()).ToArray();
	}

	/// <summary>
	/// Regex.Escape makes the dots and parentheses in lines such as "Trike position (0, 0.65, 0.5)
	/// ..." match literally. The result is the number of non-overlapping occurrences anywhere in
	/// the output.
	/// </summary>
	static int Count(string output, string line) { return Regex.Matches(output, Regex.Escape(line)).Count; }

	[Fact]
	public void CtrlAndArrowsTurnTheTrikeOnlyInTheAir()
	{
		string output = Run(@"
run 1
key left ctrl down
key up down
run 1
show Trike.Rigidbody.angularVelocity
key up up
" + Air + @"
key up down
run 1
show Trike.Rigidbody.angularVelocity
key left ctrl up
key right ctrl down
set Trike.Rigidbody.angularVelocity 0,0,0
rot Trike 0 0 0
key right down
run 1
show Trike.Rigidbody.angularVelocity
");
		// The three readings are taken on the ground with left ctrl and up, in the air with left
		// ctrl and up, and in the air with right ctrl and right. The velocity and rotation are
		// cleared before the third reading, so it holds only the right-arrow turn.
		Assert.Equal(new[] { "(0, 0, 0)", "(5, 0, 0)", "(0, 4, -2)" }, Shown(output, "Trike.Rigidbody.angularVelocity"));
	}

	[Fact]
	public void JumpLiftsOncePerPressAtMostOnceASecondAndOnlyFromTheGround()
	{
		// Each lift adds 60 to the vertical velocity, so a counted press moves the reading from 60
		// to 120. The second press comes 62 steps after the first, while the third comes only 2
		// steps after the second.
		string output = Run(@"
run 1
key jump down
run 1
show Trike.Rigidbody.velocity
run 60
show Trike.Rigidbody.velocity
key jump up
run 1
key jump down
run 1
show Trike.Rigidbody.velocity
key jump up
run 1
key jump down
run 1
show Trike.Rigidbody.velocity
key jump up
" + Air + @"
run 60
key jump down
run 1
show Trike.Rigidbody.velocity
");
		// Held for over a second, let go and pressed again, pressed within the second, in the air.
		Assert.Equal(new[] { "(0, 60, 0)", "(0, 60, 0)", "(0, 120, 0)", "(0, 120, 0)", "(0, 120, 0)" }, Shown(output, "Trike.Rigidbody.velocity"));
	}

	[Fact]
	public void ResetLiftsTheTrikeAndLevelsItsRollOnlyFromTheGround()
	{
		string output = Run(@"
rot Trike 20 90 30
run 1
key reset down
run 1
show Trike
show GameManager.resetting
key reset up
run 1
show GameManager.resetting
" + Air + @"
run 60
key reset down
run 1
show Trike
");
		// The air press must print the same line again, so the only reset that acts is the one on
		// the ground. That reset keeps pitch 20 and yaw 90, clears roll 30, and places the trike
		// at (0, 0.65, 0.5).
		Assert.Equal(2, Count(output, "Trike position (0, 0.65, 0.5) rotation (20, 90, 0)"));
		Assert.Equal(new[] { "true", "false" }, Shown(output, "GameManager.resetting"));
	}

	[Fact]
	public void MirrorTurnsTheTrikeAroundOnceEnabled()
	{
		string output = Run(@"
rot Trike 20 30 10
run 1
key mirror down
run 1
show Trike
key mirror up
set GameManager.mirrorEnabled true
run 1
key mirror down
run 1
show Trike
");
		// Before mirrorEnabled is set the press changes nothing. Once it is set, yaw goes from 30
		// to 210 (30 plus 180) and pitch and roll are both cleared.
		Assert.Contains("Trike position (0, 0, 0) rotation (20, 30, 10)", output);
		Assert.Contains("Trike position (0, 0, 0) rotation (0, 210, 0)", output);
	}

	[Fact]
	public void TeleportSpendsAChargeAndMovesToTheLevelsSpawnKeepingPitch()
	{
		// The first press has no charge and leaves teleporting false. With one charge, env_choice
		// 2 picks the spawn, pitch 10 survives the move, the charge drops to 0 and teleportingCam
		// is raised.
		string output = Run(@"
set GameManager.teleportEnabled true
set GameManager.env_choice 2
rot Trike 10 0 0
run 1
key teleport down
run 2
show Trike
show GameManager.teleporting
key teleport up
set GameManager.teleports 1
run 1
key teleport down
run 2
show Trike
show GameManager.teleports
show GameManager.teleportingCam
");
		// With no charge left the button does nothing.
		Assert.Contains("Trike position (0, 0, 0) rotation (10, 0, 0)", output);
		Assert.Contains("GameManager.teleporting = false", output);
		Assert.Contains("Trike position (37.477, 13.431, 11.35) rotation (10, 261.085, 0)", output);
		Assert.Contains("GameManager.teleports = 0", output);
		Assert.Contains("GameManager.teleportingCam = true", output);
	}

	[Fact]
	public void AFastSpinInTheAirScoresAndBecomesASuperSpin()
	{
		// Land comes before the 5 rad/s spin so its 10 steps count on the ground. The score of 2
		// appears after a single step in the air.
		string output = Run(@"
run 1
set Trike.Rigidbody.angularVelocity 0,3,0
" + Air + @"
run 10
show GameManager.rotScore
" + Land + @"
set Trike.Rigidbody.angularVelocity 0,5,0
run 10
show GameManager.rotScore
" + Air + @"
run 1
show GameManager.rotScore
run 40
show GameManager.superSpin
");
		// Too slow in the air, fast on the ground, then 5 rad/s in the air: round(5 / 2) a step.
		Assert.Equal(new[] { "0", "0", "2" }, Shown(output, "GameManager.rotScore"));
		Assert.Contains("GameManager.superSpin = 1", output);
		// The Spin clip plays once across the whole script, alongside the single superSpin counted
		// within the 40 steps after the scoring step.
		Assert.Equal(1, Count(output, "audio: Trike/Spin plays clip"));
	}

	[Fact]
	public void TwoSecondsInTheAirCountAHangTimeOncePerFlight()
	{
		string output = Run(@"
run 1
" + Air + @"
run 100
show GameManager.hangTime
show GameManager.hangTimeA
show GM.AudioSource.volume
" + Land + @"
run 1
" + Air + @"
run 100
show GameManager.hangTime
");
		Assert.Equal(new[] { "1", "2" }, Shown(output, "GameManager.hangTime"));
		Assert.Contains("GameManager.hangTimeA = 0", output);
		// The trailing newline keeps lines such as "plays hangTimeA" from matching. Two flights of
		// 100 steps each give two plays and a hangTime of 2.
		Assert.Equal(2, Count(output, "audio: Trike/Hang plays hangTime\n"));
		Assert.Contains("GM.AudioSource.volume = 0.22", output);
		// The single Land between the two flights is the only touchdown in the script, and Bump is
		// expected to play exactly once.
		Assert.Equal(1, Count(output, "audio: Trike/Bump plays clip"));
	}

	// Made once the one before is gone, so the console finds the new one by the name.
	const string Pickup = "obj bonus_100p\nadd bonus_100p Collider\nsend Trike OnTriggerEnter bonus_100p";

	[Fact]
	public void ABonus100pPickupAdds100AndPlaysTheBonusSoundOncePerHalfSecond()
	{
		// The second pickup comes one step after the first and is not counted. The third comes 25
		// steps later and counts, which brings bonScore to 200 and bon100 to 2.
		string output = Run(@"
run 1
" + Pickup + @"
run 1
" + Pickup + @"
run 1
show GameManager.bonScore
run 25
" + Pickup + @"
run 1
show GameManager.bonScore
show GameManager.bon100
");
		// The second hit, with the same name within half a second, is not counted.
		Assert.Equal(new[] { "100", "200" }, Shown(output, "GameManager.bonScore"));
		Assert.Contains("GameManager.bon100 = 2", output);
		Assert.Equal(2, Count(output, "audio: Trike/Bonus plays clip"));
	}

	[Fact]
	public void ABubbleOutOfOrderShowsTheErrorAndTheNextOneCounts()
	{
		// The game mode is 1to21. Each bubble is a sphere_bubble under a parent named with its
		// number, and is sent to the trike as a path. Hitting 2 first shows the error, leaves the
		// next bubble at "01" and scores 0. After 110 steps the error is hidden again, and hitting
		// 1 moves the next bubble to "02" and scores 100.
		string output = Run(@"
set GameManager.gameMode 1to21
obj nextBubble
add nextBubble GUIText
obj 2
obj sphere_bubble 2
add 2/sphere_bubble Collider
obj 1
obj sphere_bubble 1
add 1/sphere_bubble Collider
run 1
send Trike OnTriggerEnter 2/sphere_bubble
run 1
show collectedError.GUIText.enabled
show nextBubble
show GameManager.bubbleScore
run 110
show collectedError.GUIText.enabled
send Trike OnTriggerEnter 1/sphere_bubble
run 1
show nextBubble
show GameManager.bubbleScore
show 2/sphere_bubble
");
		Assert.Equal(new[] { "true", "false" }, Shown(output, "collectedError.GUIText.enabled"));
		Assert.Contains("nextBubble position (0, 0, 0) rotation (0, 0, 0) active true text \"01\"", output);
		Assert.Contains("nextBubble position (0, 0, 0) rotation (0, 0, 0) active true text \"02\"", output);
		Assert.Equal(new[] { "0", "100" }, Shown(output, "GameManager.bubbleScore"));
	}

	[Fact]
	public void TrickGoalsCountALongFlightReadDoneAndEndTheLevelWhenAllAreMet()
	{
		// For each of the four goals, this builds a trick_ text to read and a flash_ texture whose
		// enabled flag the test watches.
		string hud = "set GameManager.gameMode Trick\n" + string.Concat(new[] { "superspin", "hangtime", "hangtimeA", "hangtimeI" }.Select(n =>
			"obj trick_" + n + "\nadd trick_" + n + " GUIText\nobj flash_" + n + "\nadd flash_" + n + " GUITexture\n"));
		string output = Run(hud + @"
run 1
show flash_hangtimeI.GUITexture.enabled
" + Air + @"
run 210
show trick_superspin
show trick_hangtime
show trick_hangtimeA
show trick_hangtimeI
show flash_hangtimeI.GUITexture.enabled
set GameManager.superSpin 20
set GameManager.hangTime 30
set GameManager.hangTimeA 10
run 1
show trick_superspin
set GameManager.hangTimeI 5
run 1
show trick_hangtimeI
");
		// Over 4 s in the air counts all three hang-time tiers; the flash starts hidden.
		Assert.Equal(new[] { "false", "true" }, Shown(output, "flash_hangtimeI.GUITexture.enabled"));
		foreach (string text in new[] { "superspin text \"00/20\"", "hangtime text \"01/30\"", "hangtimeA text \"01/10\"", "hangtimeI text \"1/5\"", "superspin text \"Done\"", "hangtimeI text \"Done\"" })
			Assert.Contains(text, Regex.Replace(output, @"trick_(\w+) position .* active true ", "$1 "));
		// Only the frame after the last goal loads the scores.
		Assert.Equal(1, Count(output, "load: _Scores"));
	}
}
