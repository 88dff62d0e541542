/*
 * Drives the round scene through the player console. Each test appends its own commands to the
 * shared Round setup, runs frames, and reads back the show, audio and load lines. Timing checks
 * depend on frame counts, so commands that only work after GO come after AfterGo. Panels and Hud
 * test the Scoring HUD on its own, without the round. The save test runs the console a second time
 * in the same directory, so saved options carry over.
 */
using System.Linq;
using Xunit;

// The round: gameTimer with its spawn, countdown and key routines, and the Scoring HUD.
public class RoundTests
{
	/// <summary>
	/// Puts a Camera, MotionBlur and GlowEffect on one object. Given "Car1/Graphics" as parent, the
	/// camera goes under the prefab's Graphics child, so spawning the car brings camera_POV and
	/// camera_LOCK along.
	/// </summary>
	static string Cam(string name, string parent = "")
	{
		return "obj " + name + " " + parent + "\nadd " + name + " Camera\nadd " + name + " MotionBlur\nadd " + name + " GlowEffect\n";
	}

	// One spawn point at (10, 2, -5); the car prefab carries only a Rigidbody and the children
	// the timer looks up.
	static readonly string Round = @"
obj GM
add GM GameManager
add GM AudioSource
obj Timer
add Timer GUIText
add Timer AudioSource
set Timer.AudioSource.clip new AudioClip
obj Countdown
add Countdown GUIText
obj Speedo
obj Pause
add Pause GUITexture
obj Car1
add Car1 Rigidbody
obj Graphics Car1
obj Mirror Car1
" + Cam("camera_Main") + Cam("camera_Top") + Cam("camera_POV", "Car1/Graphics") + Cam("camera_LOCK", "Car1/Graphics") + @"
prefab Car1
obj Spawn
tag Spawn spawn
pos Spawn 10 2 -5
add Timer gameTimer
set Timer.gameTimer.timer Timer
set Timer.gameTimer.countdown Countdown
set Timer.gameTimer.speedo Speedo
set Timer.gameTimer.camMain camera_Main
set Timer.gameTimer.camTop camera_Top
set Timer.gameTimer.pause_gui Pause
set Timer.gameTimer.car1 Car1
";

	// GO comes on frame 255 and its text clears on frame 306.
	const string AfterGo = "run 320\n";

	/// <summary>
	/// The car cameras sit under Car, the spawned car's name in the output, not under Car1.
	/// Expectations compare lines in this order, so the show commands must be generated from this
	/// array.
	/// </summary>
	static readonly string[] Cameras = { "camera_Main", "camera_Top", "Car/Graphics/camera_POV", "Car/Graphics/camera_LOCK" };

	/// <summary>
	/// bool.ToString gives True or False, but the console prints lowercase.
	/// </summary>
	static string L(bool value) { return value.ToString().ToLower(); }

	static string[] Run(string commands, string directory = null)
	{
		// Dropping the zero rotation text makes lines read "name position (x, y, z) active ...",
		// with one array entry per printed line.
		return PlayerConsole.Run(Round + commands, directory).Replace(" rotation (0, 0, 0)", "").Split('\n');
	}

	[Fact]
	public void SpawnPutsTheCarAtTheSpawnPointUnderTheCameras()
	{
		string[] output = Run(@"
pos camera_Main 0 50 0
run 1
show Timer
show Car
show SmoothFollow.target
show camera_Main
show Pause.GUITexture.enabled
show Speedo
" + string.Concat(Cameras.Select(c => "show " + c + ".Camera.enabled\n")));
		Assert.Contains("Timer position (0, 0, 0) active true text \"Get Ready!\"", output);
		Assert.Contains("Car position (10, 2, -5) active true", output);
		Assert.Contains("SmoothFollow.target = Car", output);
		// camera_Main ends over the spawn point: x and z match it, and y is 2 + 20 = 22, so its
		// placed height of 50 is overwritten.
		Assert.Contains("camera_Main position (10, 22, -5) active true", output);
		Assert.Contains("Pause.GUITexture.enabled = false", output);
		// Only camera_Main is enabled, and the camera lines are compared as a whole sequence.
		Assert.Equal(Cameras.Select(c => c + ".Camera.enabled = " + L(c == "camera_Main")), output.Where(l => l.Contains(".Camera.")));
		Assert.Contains("Speedo position (0, 0, 0) active false", output);
	}

	/// <summary>
	/// Only crazy and timed with opt_gamebonus replace the placeholders; timed without the option
	/// and 1to21 with it do not.
	/// </summary>
	[Theory]
	[InlineData("crazy", true, true)]
	[InlineData("timed", true, true)]
	[InlineData("timed", false, false)]
	[InlineData("1to21", true, false)]
	public void BonusPlaceholdersBecomeBonusesOnlyInCrazyAndTimedWithTheOption(string mode, bool bonus, bool replaced)
	{
		string[] output = Run(@"
obj B100
prefab B100
obj B500
prefab B500
obj B5000
prefab B5000
set Timer.gameTimer.bonus_100p B100
set Timer.gameTimer.bonus_500p B500
set Timer.gameTimer.bonus_5000p B5000
obj wp1
tag wp1 wp100p
pos wp1 1 2 3
obj wp2
tag wp2 wp500p
obj wp3
tag wp3 wp5000p
set GameManager.gameMode " + mode + @"
set GameManager.opt_gamebonus " + L(bonus) + @"
run 2
show bonus_100p
show bonus_500p
show bonus_5000p
show wp1
");
		// The bonus takes the placeholder's position: wp1 at (1, 2, 3) yields bonus_100p at (1, 2,
		// 3).
		Assert.Equal(replaced, output.Contains("bonus_100p position (1, 2, 3) active true"));
		Assert.Equal(replaced, output.Any(l => l.StartsWith("bonus_500p position")));
		Assert.Equal(replaced, output.Any(l => l.StartsWith("bonus_5000p position")));
		// A replaced placeholder no longer exists, so showing it prints an error.
		Assert.Equal(replaced, output.Contains("error: no object wp1"));
	}

	/// <summary>
	/// Row two asks for motion blur with opt_lowspec and the night-time options and expects blur
	/// off but glow on, though opt_bloom is unset. Row four expects both effects off when image
	/// effects are unsupported, whatever the options.
	/// </summary>
	[Theory]
	[InlineData("set GameManager.opt_motionblur true\nset GameManager.opt_bloom true\nset GameManager.opt_speedo true", true, true, true)]
	[InlineData("set GameManager.opt_motionblur true\nset GameManager.opt_lowspec true\nset GameManager.opt_nighttimeoptimum true\nset GameManager.opt_nighttime 1", false, true, false)]
	[InlineData("set GameManager.opt_nighttimeoptimum true", false, false, false)]
	[InlineData("set GameManager.opt_motionblur true\nset GameManager.opt_bloom true\nset SystemInfo.supportsImageEffects false", false, false, false)]
	public void CameraEffectsAndSpeedoFollowTheOptions(string options, bool blur, bool glow, bool speedo)
	{
		string[] output = Run(options + "\nrun 1\nshow Speedo\n" + string.Concat(
Cameras.Select(c => "show " + c + ".MotionBlur.enabled\nshow " + c + ".GlowEffect.enabled\n")));
		// Four is one line per camera, so every camera must carry the same effect state.
		Assert.Equal(4, output.Count(l => l.EndsWith("MotionBlur.enabled = " + L(blur))));
		Assert.Equal(4, output.Count(l => l.EndsWith("GlowEffect.enabled = " + L(glow))));
		Assert.Contains("Speedo position (0, 0, 0) active " + L(speedo), output);
	}

	/// <summary>
	/// Each run 50 reaches the next stage. At frame 130 the text reads Start in 3, at 180 Start in
	/// 2, and at 230 Start in 1 with can_start false. At 280, past GO at 255, it reads GO! with
	/// can_start true. At 330, past 306, the text is empty and the volume is back at 0.65.
	/// </summary>
	[Fact]
	public void CountdownDucksTheMusicCountsToGoAndThenTheTimerCounts()
	{
		string[] output = Run(@"
run 130
show Countdown.GUIText.text
show Timer.GUIText.text
show GM.AudioSource.volume
run 50
show Countdown.GUIText.text
run 50
show Countdown.GUIText.text
show GameManager.can_start
run 50
show Countdown.GUIText.text
show GameManager.can_start
run 50
show Countdown.GUIText.text
show GM.AudioSource.volume
set GameManager.gameTimer 12.3
run 1
show Timer.GUIText.text
");
		Assert.Contains("audio: Timer plays clip", output);
		Assert.Contains("Countdown.GUIText.text = Start in 3", output);
		Assert.Contains("Timer.GUIText.text = Start in 3", output);
		Assert.Contains("GM.AudioSource.volume = 0.22", output);
		Assert.Contains("Countdown.GUIText.text = Start in 2", output);
		Assert.Contains("Countdown.GUIText.text = Start in 1", output);
		Assert.Contains("GameManager.can_start = false", output);
		Assert.Contains("Countdown.GUIText.text = GO!", output);
		Assert.Contains("GameManager.can_start = true", output);
		// With nothing after the equals sign, this matches only the cleared countdown.
		Assert.Contains("Countdown.GUIText.text = ", output);
		Assert.Contains("GM.AudioSource.volume = 0.65", output);
		Assert.Contains("Timer.GUIText.text = 12.3 secs", output);
	}

	/// <summary>
	/// The limit is strict: a car at exactly y = -50 stays put, while one at y = -50.5 goes back to
	/// (10, 2, -5).
	/// </summary>
	[Fact]
	public void ACarBelowMinusFiftyGoesBackToTheSpawnPoint()
	{
		string[] output = Run(@"
run 1
pos Car 3 -50 4
run 1
show Car
pos Car 3 -50.5 4
run 1
show Car
");
		Assert.Contains("Car position (3, -50, 4) active true", output);
		Assert.Contains("Car position (10, 2, -5) active true", output);
	}

	[Fact]
	public void SpeedoAndMirrorKeysToggleAfterGoAndAreSaved()
	{
		string directory = PlayerConsole.NewDirectory();
		// A Speedo press at frame 131, before GO, leaves the speedometer off. After AfterGo, both
		// keys switch their objects on. The second run shares the directory, and its fresh
		// GameManager must print exactly these two options as true, so both toggles were saved.
		string[] output = Run(@"
set Mirror.GameObject.active false
run 130
key Speedo down
run 1
key Speedo up
show Speedo
" + AfterGo + @"
key Speedo down
key rearViewmirror down
run 1
show Speedo
show Car/Mirror
", directory);
		Assert.Contains("Speedo position (0, 0, 0) active false", output);
		Assert.Contains("Speedo position (0, 0, 0) active true", output);
		// The mirror is a child of the spawned car, so it reports the spawn position.
		Assert.Contains("Car/Mirror position (10, 2, -5) active true", output);
		string next = PlayerConsole.Run("obj GM\nadd GM GameManager\nrun 1\nshow GameManager.opt_speedo\nshow GameManager.opt_mirror\n", directory);
		Assert.Equal("GameManager.opt_speedo = true\nGameManager.opt_mirror = true\n", next);
	}

	[Fact]
	public void PauseStopsTimeAndShowsThePauseImageUntilPressedAgain()
	{
		string[] output = Run(AfterGo + @"
set GameManager.gameTimer 12.3
key Pause down
run 1
key Pause up
run 10
show Time.timeScale
show Pause.GUITexture.enabled
show Timer.GUIText.text
key Pause down
run 1
show Time.timeScale
show Pause.GUITexture.enabled
");
		Assert.Contains("Time.timeScale = 0", output);
		Assert.Contains("Pause.GUITexture.enabled = true", output);
		// After 11 paused frames the timer text still reads 12.3 secs, so the shown time did not
		// change.
		Assert.Contains("Timer.GUIText.text = 12.3 secs", output);
		Assert.Contains("Time.timeScale = 1", output);
		Assert.Contains("Pause.GUITexture.enabled = false", output);
	}

	[Theory]
	[InlineData("camTop", "camera_Top")]
	[InlineData("camPOV", "Car/Graphics/camera_POV")]
	[InlineData("camLOCK", "Car/Graphics/camera_LOCK")]
	[InlineData("camMain", "camera_Main")]
	public void ACameraKeyEnablesOnlyItsCameraOnRelease(string key, string camera)
	{
		// Another camera is selected first so the tested key must switch away from it. camLOCK
		// cannot precede itself, so it starts from camTop.
		string before = key == "camLOCK" ? "camTop" : "camLOCK";
		string[] output = Run(AfterGo + "key " + before + " down\nrun 1\nkey " + before + " up\nrun 1\nkey " + key + " down\nrun 1\nshow "
			+ camera + ".Camera.enabled\nkey " + key + " up\nrun 1\n" + string.Concat(Cameras.Select(c => "show " + c + ".Camera.enabled\n")));
		string[] shown = output.Where(l => l.Contains(".Camera.enabled = ")).ToArray();
		// While the key is only held down, its camera stays disabled.
		Assert.Equal(camera + ".Camera.enabled = false", shown[0]);
		Assert.Equal(Cameras.Select(c => c + ".Camera.enabled = " + L(c == camera)), shown.Skip(1));
	}

	[Fact]
	public void PlaySoundDucksTheMusicWhileTheClipPlays()
	{
		string[] output = Run(AfterGo + @"
send Timer playSound new AudioClip
run 1
show GM.AudioSource.volume
run 55
show GM.AudioSource.volume
");
		// The music is ducked one frame after the send and restored 55 frames later.
		Assert.Equal(new[] { "GM.AudioSource.volume = 0.22", "GM.AudioSource.volume = 0.65" }, output.Where(l => l.StartsWith("GM.")));
	}

	[Fact]
	public void WaitingLoadsTheLevelAfterItsSeconds()
	{
		string[] output = Run("run 1\nsend Timer Waiting 2 _Scores\nrun 99\nshow Time.time\nrun 3\n");
		// 100 frames give Time.time = 2, so each frame is 0.02 s. The load appears only after the
		// three further frames.
		Assert.Equal(new[] { "Time.time = 2", "load: _Scores" }, output.Where(l => l.StartsWith("Time.time") || l.StartsWith("load:")));
	}

	/// <summary>
	/// Each Scoring field gets an object of the same name: text fields get GUIText, and panels are
	/// plain objects. tpchild sits under gui_teleport.
	/// </summary>
	static readonly string Hud = "obj HUD\nadd HUD Scoring\n" + string.Concat(
		"rotScore bonScore bon100 bon500 bon5000 bubbleScore ht ht_A ht_I sspin tports_left".Split(' ')
			.Select(f => "obj " + f + "\nadd " + f + " GUIText\nset HUD.Scoring." + f + " " + f + "\n"))
		+ string.Concat("gui_fps gui_mirror gui_superjump gui_teleport gui_bubbleBonus gui_trick".Split(' ')
			.Select(f => "obj " + f + "\nset HUD.Scoring." + f + " " + f + "\n"))
		+ "obj tpchild gui_teleport\n";

	static string[] Panels(string commands)
	{
		// The panel shows run after the caller's commands, so they report the final state.
		return PlayerConsole.Run(Hud + commands + string.Concat("gui_fps gui_bubbleBonus gui_trick gui_mirror gui_superjump gui_teleport tpchild bubbleScore".Split(' ')
			.Select(p => "show " + p + "\n"))).Replace(" position (0, 0, 0) rotation (0, 0, 0)", "").Split('\n');
	}

	[Theory]
	[InlineData("1to21", true)]
	[InlineData("Trick", false)]
	public void ScoringPanelsFollowTheOptionsAndMode(string mode, bool fps)
	{
		string[] output = Panels("set GameManager.opt_fps " + L(fps) + "\nset GameManager.gameMode " + mode
			+ "\nset GameManager.bubbleScore 5\nrun 1\n");
		Assert.Contains("gui_fps active " + L(fps), output);
		Assert.Contains("gui_bubbleBonus active " + L(mode == "1to21"), output);
		Assert.Contains("gui_trick active " + L(mode == "Trick"), output);
		// bubbleScore stays active in both modes but carries the score text only in 1to21.
		Assert.Contains("bubbleScore active true text \"" + (mode == "1to21" ? "5" : "") + "\"", output);
		foreach (string hidden in new[] { "gui_mirror", "gui_superjump", "gui_teleport", "tpchild" })
			Assert.Contains(hidden + " active false", output);
	}

	[Fact]
	public void ScoresPadAndEnabledPanelsAppear()
	{
		string[] output = Panels(@"
set GameManager.rotScore 1234
set GameManager.bonScore 123456789
set GameManager.bon100 7
set GameManager.bon500 123
set GameManager.hangTime 3
set GameManager.superSpin 45
run 1
show bon100
set GameManager.opt_gamebonus true
set GameManager.teleportEnabled true
set GameManager.teleports 3
set GameManager.superjumpEnabled true
run 1
show gui_mirror
show gui_superjump
set GameManager.mirrorEnabled true
run 1
show rotScore
show bonScore
show bon100
show bon500
show ht
show ht_A
show sspin
show tports_left
");
		// Padding examples: rotScore 1234 gives 00001234, while the longer bonScore 123456789
		// stays whole. bon100 7 gives 07, hangTime 3 gives ht 03 and ht_A 00, and teleports 3
		// gives 03. bon100 is empty until opt_gamebonus is set.
		foreach (string line in new[] { "bon100 active true text \"\"", "rotScore active true text \"00001234\"", "bonScore active true text \"123456789\"",
			"bon100 active true text \"07\"", "bon500 active true text \"123\"", "ht active true text \"03\"", "ht_A active true text \"00\"",
			"sspin active true text \"45\"", "tports_left active true text \"03\"",
			"gui_mirror active true", "gui_superjump active true", "gui_teleport active true", "tpchild active true" })
			Assert.Contains(line, output);
		// gui_mirror is off at the middle show because mirrorEnabled is set only afterwards.
		Assert.Contains("gui_mirror active false", output);
		Assert.DoesNotContain("gui_superjump active false", output);
	}
}
