/*
 * Drives title-scene scripts through the player console and compares whole output arrays, so every
 * line and its order count, including the empty entry after the final newline. Run strips the
 * rotation and active text only for active objects with zero rotation, so other lines keep it.
 * Menu and Blocked build commands for the submenu test, and Intro is the shared setup for the
 * intro tests.
 */
using System.Linq;
using Xunit;

// The title scene: the sliding submenus, the menu buttons, the spinning car, the intro movie, and
// the car's collider setup against the cameras.
public class TitleMenuTests
{
	static string[] Run(string commands)
	{
		return PlayerConsole.Run(commands).Replace(" rotation (0, 0, 0) active true", "").Split('\n');
	}

	// Every button sits at x = 0.5 and y = its index; the kind's button slides its submenu out,
	// the submenu's last (Back) button slides it in. Fields are "menu" + the object's name.
	static string Menu(string kind, string subs)
	{
		// Eight fixed buttons come first, so submenu buttons start at y = 8. back is the submenu's
		// last button.
		string[] items = ("Challenge Timed Crazy Inst Scores About Quit Opt " + subs).Split(' ');
		string back = items.Last();
		return "obj Menu\n" + string.Concat(items.Select((n, i) => "obj " + n + " Menu\npos " + n + " 0.5 " + i + " 0\n"))
			+ "add " + kind + " menu_" + kind + "_Change_Out\nadd " + back + " menu_" + kind + "_Change_In\n"
			+ string.Concat(items.Select(n => "set " + kind + ".menu_" + kind + "_Change_Out.menu" + n + " " + n + "\n"
				+ "set " + back + ".menu_" + kind + "_Change_In.menu" + n + " " + n + "\n"));
	}

	// A click while the options panel is open or a slide runs does nothing.
	static string Blocked(string button, string shown)
	{
		// The click is tried with options open, then while flying. The shown position is checked
		// each time, and both flags are cleared again.
		return "set GameManager.opt_gameoptions true\nclick " + button + "\nrun 10\nshow " + shown
			+ "\nset GameManager.opt_gameoptions false\nset GameManager.flying true\nclick " + button + "\nrun 10\nshow " + shown
			+ "\nset GameManager.flying false\n";
	}

	[Theory]
	[InlineData("Challenge", "Challenge1to50 ChallengeTrick ChallengeBack")]
	[InlineData("Timed", "Timed60 Timed120 Timed180 Timed360 TimedBack")]
	public void SubmenuSlidesOutAndBackUnlessOptionsAreOpenOrASlideRuns(string kind, string subs)
	{
		string first = subs.Split(' ')[0], back = subs.Split(' ').Last();
		string[] output = Run(Menu(kind, subs) + "run 1\nshow " + first + "\n" + Blocked(kind, "Opt")
			+ "click " + kind + "\nrun 5\nshow GameManager.flying\nrun 80\nshow Opt\nshow " + first + "\nshow " + back + "\nshow GameManager.flying\n"
			+ Blocked(back, first) + "click " + back + "\nrun 80\nshow " + first + "\nshow Opt\nshow Quit\nshow GameManager.flying\n");
		// Back sits at index 7 + count. For the three Challenge buttons, that puts ChallengeBack
		// at y = 10.
		int count = subs.Split(' ').Length;
		// After one frame the first submenu button is at x = -2, not 0.5. Both blocked clicks
		// leave Opt at 0.5. Flying is true mid-slide. After 80 frames Opt is at -1.024, the
		// submenu at 0.5, and flying is false. Back then reverses this.
		Assert.Equal(new[] {
			first + " position (-2, 8, 0)", "Opt position (0.5, 7, 0)", "Opt position (0.5, 7, 0)", "GameManager.flying = true",
			"Opt position (-1.024, 7, 0)", first + " position (0.5, 8, 0)", back + " position (0.5, " + (7 + count) + ", 0)", "GameManager.flying = false",
			first + " position (0.5, 8, 0)", first + " position (0.5, 8, 0)",
			first + " position (-1.024, 8, 0)", "Opt position (0.5, 7, 0)", "Quit position (0.5, 6, 0)", "GameManager.flying = false", "" }, output);
	}

	[Fact]
	public void ButtonStatesSwapTexturesOnHover()
	{
		string[] output = Run(@"
obj Button
add Button GUITexture
add Button ButtonStates
set Button.ButtonStates.normal new Texture
set Button.ButtonStates.over new Texture
run 1
enter Button
show Button.GUITexture.texture
leave Button
show Button.GUITexture.texture
");
		Assert.Equal(new[] { "Button.GUITexture.texture = over", "Button.GUITexture.texture = normal", "" }, output);
	}

	[Theory]
	[InlineData("scores", "load: _Scores")]
	[InlineData("quitscreen", "load: _Quit")]
	public void ScreenButtonsLoadTheirSceneUnlessOptionsAreOpen(string script, string load)
	{
		string[] output = Run("obj Button\nadd Button " + script + "\nrun 1\nset GameManager.opt_gameoptions true\nclick Button\n"
			+ "set GameManager.opt_gameoptions false\nclick Button\n");
		// Only one load appears: the first click is ignored while opt_gameoptions is set.
		Assert.Equal(new[] { load, "" }, output);
	}

	[Theory]
	[InlineData("BackToMenu", "load: _Title")]
	[InlineData("QuitButtonTwo", "quit")]
	public void ButtonDoesItsJobWhenClicked(string script, string result)
	{
		Assert.Equal(new[] { result, "" }, Run("obj Button\nadd Button " + script + "\nrun 1\nclick Button\n"));
	}

	[Fact]
	public void MenuCarKeepsTurningAcrossSceneLoads()
	{
		string[] output = Run(@"
obj Car
add Car menu_carSpin
run 50
show Car
set Car.GameObject.active false
obj NextCar
add NextCar menu_carSpin
run 1
show NextCar
");
		// 50 frames give 25 degrees, 0.5 per frame. A new spinner continues at 25.5 rather than
		// from zero, so the angle carries over.
		Assert.Equal(new[] { "Car position (0, 0, 0) rotation (0, 25, 0) active true", "NextCar position (0, 0, 0) rotation (0, 25.5, 0) active true", "" }, output);
	}

	const string Intro = @"
obj Demo
add Demo GUITexture
set Demo.GameObject.active false
obj Intro
add Intro PlayIntroMovie
set Intro.GUITexture.texture new MovieTexture
set Intro.AudioSource.clip new AudioClip
set Intro.PlayIntroMovie.demo Demo
set Intro.PlayIntroMovie.levelToLoad Level1
set Intro.PlayIntroMovie.levelLoadDelay 2
";

	[Fact]
	public void IntroShowsTheDemoAndButtonsAfterTheAudioAndTheDelay()
	{
		// The clip lasts 1 s, so the buttons come about 3 s (150 frames) in.
		string[] output = Run(Intro + @"
run 1
show Intro.GUITexture.texture.isPlaying
run 138
gui Lets Go!
run 1
show Demo
run 20
show Demo
gui Lets Go!
run 1
gui Studio Website
run 1
");
		// Demo's first line keeps its active false text. The Lets Go! click at frame 140 loads
		// nothing; by frame 160 the demo is active and the click loads Level1.
		Assert.Equal(new[] { "audio: Intro plays clip", "Intro.GUITexture.texture.isPlaying = true", "Demo position (0, 0, 0) rotation (0, 0, 0) active false",
			"Demo position (0, 0, 0)", "load: Level1", "url: http://studio.example/", "" }, output);
	}

	[Theory]
	[InlineData("mouse 0")]
	[InlineData("enter")]
	[InlineData("return")]
	[InlineData("escape")]
	public void IntroSkipsAtOnceOnAKey(string key)
	{
		string[] output = Run(Intro + "run 1\nkey " + key + " down\nrun 1\nshow Demo\nshow Intro.AudioSource.isPlaying\ngui Lets Go!\nrun 1\n");
		// Any of these keys shows the demo, stops the audio and enables the buttons within one
		// frame.
		Assert.Equal(new[] { "audio: Intro plays clip", "Demo position (0, 0, 0)", "Intro.AudioSource.isPlaying = false", "load: Level1", "" }, output);
	}

	[Theory]
	[InlineData("camera_Main", "log: camTop Not Found Yet!\nPhysics.ignored.Count = 1\n")]
	[InlineData("camera_Top", "log: camMain Not Found Yet!\nPhysics.ignored.Count = 1\n")]
	public void CarColliderSetupIgnoresTheCameraThereOrLogsTheOneMissing(string camera, string expected)
	{
		// With only one camera present, the missing one is logged and one collider pair is still
		// ignored.
		Assert.Equal(expected, PlayerConsole.Run("obj " + camera + "\nadd " + camera + " Collider\nobj Car\nadd Car Collider\nadd Car CarColliderSetup\nrun 1\nshow Physics.ignored.Count\n"));
	}
}
