/*
 * Builds the GameManager scenes that level scripts rely on and runs them through the player
 * console. One test pauses a running countdown and presses escape. The other sends a car into a
 * bonus_3x pickup in Trick mode. Output is split into lines with '\r' removed, so the assertions
 * compare whole lines.
 */
using System.Linq;
using Xunit;

// GameManager's jobs as the level scripts use it: the music level restored, sound effects held
// while paused, and the score a pickup adds. The countdown's ducking and the saved options are
// tested with the round (RoundTests), the repeat flags with the car's and the trike's controls.
public class GameManagerTests
{
	/// <summary>
	/// The minimal manager object. GM's AudioSource carries the music whose volume the escape test
	/// reads.
	/// </summary>
	const string Music = "obj GM\nadd GM AudioSource\nadd GM GameManager\n";

	// A round: gameTimer spawns the car prefab at the one spawn point and counts down.
	const string Round = Music + @"
obj Timer
add Timer AudioSource
set Timer.AudioSource.clip new AudioClip
add Timer GUIText
obj Countdown
add Countdown GUIText
obj Speedo
obj Pause
add Pause GUITexture
obj CamMain
obj CamTop
obj CarPrefab
add CarPrefab Rigidbody
obj Graphics CarPrefab
obj camera_POV CarPrefab/Graphics
obj camera_LOCK CarPrefab/Graphics
obj Mirror CarPrefab
add CamMain Camera
add CamMain MotionBlur
add CamMain GlowEffect
add CamTop Camera
add CamTop MotionBlur
add CamTop GlowEffect
add CarPrefab/Graphics/camera_POV Camera
add CarPrefab/Graphics/camera_POV MotionBlur
add CarPrefab/Graphics/camera_POV GlowEffect
add CarPrefab/Graphics/camera_LOCK Camera
add CarPrefab/Graphics/camera_LOCK MotionBlur
add CarPrefab/Graphics/camera_LOCK GlowEffect
prefab CarPrefab
obj Spawn
tag Spawn spawn
add Timer gameTimer
set Timer.gameTimer.timer Timer
set Timer.gameTimer.countdown Countdown
set Timer.gameTimer.speedo Speedo
set Timer.gameTimer.pause_gui Pause
set Timer.gameTimer.camMain CamMain
set Timer.gameTimer.camTop CamTop
set Timer.gameTimer.car1 CarPrefab
";

	/// <summary>
	/// Lines are compared whole, so the '\r' trim keeps "GM.AudioSource.volume = 0.4" from failing
	/// on a trailing carriage return.
	/// </summary>
	static string[] Lines(string output) { return output.Split('\n').Select(l => l.TrimEnd('\r')).ToArray(); }

	[Fact]
	public void EscapeRestoresTheChosenMusicLevelAndPausingSilencesTheCountdown()
	{
		// pausing is set before the 150 steps, so the countdown runs its whole course while
		// paused. Escape then restores the 0.4 music volume and loads the title.
		string output = PlayerConsole.Run(Round + @"
set GameManager.opt_volume 0.4
set GameManager.pausing true
run 150
key escape down
run 1
show GM.AudioSource.volume
");
		Assert.Contains("GM.AudioSource.volume = 0.4", Lines(output));
		Assert.Contains("load: _Title", Lines(output));
		// The Timer clip never plays, because the countdown's sound is held the whole time the
		// game is paused.
		Assert.DoesNotContain("audio: Timer plays clip", Lines(output));
	}

	[Fact]
	public void TrickPickupAddsThreeToBubbleScore()
	{
		// Trick mode needs every trick_ text and flash_ texture present. Car/Parts fills each of
		// the car's required fields at once.
		string output = PlayerConsole.Run(Music + @"
set GameManager.gameMode Trick
set GameManager.bubbleScore 10
obj superspinout
obj trick_superspin
obj trick_hangtime
obj trick_hangtimeA
obj trick_hangtimeI
obj flash_superspin
obj flash_hangtime
obj flash_hangtimeA
obj flash_hangtimeI
add superspinout GUITexture
add trick_superspin GUIText
add trick_hangtime GUIText
add trick_hangtimeA GUIText
add trick_hangtimeI GUIText
add flash_superspin GUITexture
add flash_hangtime GUITexture
add flash_hangtimeA GUITexture
add flash_hangtimeI GUITexture
obj Car
add Car Rigidbody
obj Mirror Car
obj Voice Car
add Car/Voice AudioSource
obj Parts Car
add Car/Parts Camera
add Car/Parts AudioSource
add Car/Parts ParticleEmitter
add Car/Parts Wheel
add Car Car
set Car.Car.camPOV Car/Parts
set Car.Car.wheelFL Car/Parts
set Car.Car.wheelFR Car/Parts
set Car.Car.wheelBL Car/Parts
set Car.Car.wheelBR Car/Parts
set Car.Car.exhaust_l Car/Parts
set Car.Car.exhaust_r Car/Parts
set Car.Car.audioBonus Car/Parts
obj bonus_3x
add bonus_3x Collider
run 1
send Car OnTriggerEnter bonus_3x
run 1
show GameManager.bubbleScore
");
		Assert.DoesNotContain(Lines(output), l => l.StartsWith("error:"));
		Assert.Contains("audio: Car/Voice plays audio/collect", Lines(output));
		// The pickup adds 3 to the starting 10 and plays the collect sound on the car's Voice
		// source.
		Assert.Contains("GameManager.bubbleScore = 13", Lines(output));
	}
}
