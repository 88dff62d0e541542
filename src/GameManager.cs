using UnityEngine;

/// <summary>
/// Kept across level loads: holds the state the level scripts share, the options, and the music.
/// </summary>
[System.Serializable]
public class GameManager : MonoBehaviour
{
	public static GameManager instance;
	public static string version = "1.0";
	public static string gameMode = string.Empty;
	public static int rotScore = 0;
	public static int bonScore = 0;
	public static int bon100 = 0;
	public static int bon500 = 0;
	public static int bon5000 = 0;
	public static int bubbleScore = 0;
	public static int bubbleCount = 0;
	public static int superSpin = 0;
	public static int hangTime = 0;
	public static int hangTimeA = 0;
	public static int hangTimeI = 0;
	public static float gameTimer = 0f;
	public static float speedoRPM = 0f;
	public static int countdowntogo = 0;
	public static int teleports = 0;
	public static int nitroTime = 0;
	public static bool can_start = false;
	public static bool pausing = false;
	public static bool flying = false;
	public static bool jumping = false;
	public static bool resetting = false;
	public static bool mirroring = false;
	public static bool teleporting = false;
	public static bool teleportingCam = false;
	public static bool mirrorEnabled = false;
	public static bool superjumpEnabled = false;
	public static bool teleportEnabled = false;
	public static bool nitroEnabled = false;
	public static string last_trig = string.Empty;
	public static int env_choice = 0;
	public static int car_choice = 0;
	public static Quaternion car_spin = Quaternion.identity;
	public static bool opt_bloom = false;
	public static bool opt_bumpsound = false;
	public static bool opt_environmentshadows = false;
	public static bool opt_forcelights = false;
	public static bool opt_fps = false;
	public static bool opt_gamebonus = false;
	public static bool opt_gameoptions = false;
	public static bool opt_invulnerable = false;
	public static bool opt_lowspec = false;
	public static bool opt_mirror = false;
	public static bool opt_motionblur = false;
	public static bool opt_nighttimeoptimum = false;
	public static bool opt_realshadows = false;
	public static bool opt_speedo = false;
	public static int opt_nighttime = 0;
	// Steering eases toward the axis at opt_sensitivity per second and back at opt_gravity.
	public static float opt_sensitivity = 3f;
	public static float opt_gravity = 3f;
	// The music level that is restored after a clip or the countdown.
	public static float opt_volume = 0.65f;

	public void Awake()
	{
		instance = this;
		DontDestroyOnLoad(gameObject);
		// The in-game keys save these two choices.
		opt_speedo = PlayerPrefs.GetInt("opt_speedo", opt_speedo ? 1 : 0) == 1;
		opt_mirror = PlayerPrefs.GetInt("opt_mirror", opt_mirror ? 1 : 0) == 1;
	}

	public void Update()
	{
		// Car and CarTrike block a repeat until the button is let go.
		if (!Input.GetButton("jump"))
			jumping = false;
		if (!Input.GetButton("reset"))
			resetting = false;
		if (!Input.GetButton("mirror"))
			mirroring = false;
	}

	public bool can_sfx()
	{
		return !pausing;
	}

	public void music_volume(float volume)
	{
		audio.volume = volume;
	}

	/// <summary>
	/// Switches the game view between the main camera behind the car and the top camera.
	/// </summary>
	public void change_the_view()
	{
		gameTimer timer = (gameTimer)FindObjectOfType(typeof(gameTimer));
		bool top = !timer.camTop.enabled;
		timer.camMain.enabled = !top;
		timer.camTop.enabled = top;
		global::gameTimer.camPOV.enabled = false;
		global::gameTimer.camLOCK.enabled = false;
	}

	public static void CollectScore(object who, int points)
	{
		bubbleScore += points;
	}

	public void Main()
	{
	}
}
