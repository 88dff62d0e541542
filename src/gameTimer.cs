/*
 * Race-scene controller. Awake shows "Get Ready!" and hides the pause texture, then Start runs a
 * coroutine sequence. Each frame, Update respawns a car that fell below y = -50 and goes back to
 * the title scene on escape. Once GameManager.can_start is set, it also adds up race time and
 * shows it. The car must be given through SetCar before the respawn and speedometer steps act on
 * it.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

[System.Serializable]
public class gameTimer : MonoBehaviour
{
	public GUIText timer;
	public GameObject speedo;
	public GUIText countdown;
	public Camera camMain;
	public Camera camTop;
	public static Camera camPOV;
	public static Camera camLOCK;
	public static GameObject rev_mirror;
	public AudioClip Clip321;
	public AudioClip a10sec;
	public GameObject bonus_100p;
	public GameObject bonus_500p;
	public GameObject bonus_5000p;
	private int b_mirror = 99;
	private int b_superjump = 99;
	private int b_teleport = 99;
	private int b_nitro = 99;
	private SmoothFollow follow;
	private GameObject car;
	public GameObject car1;
	public Transform pause_gui;

	public void Awake()
	{
		timer.text = "Get Ready!";
		pause_gui.guiTexture.enabled = false;
	}

	public IEnumerator Start()
	{
		return new CompilerGenerated.GameTimerCoroutineGenerator(this).GetEnumerator();
	}

	public IEnumerator Waiting(object t, object level)
	{
		return new CompilerGenerated.TimeLevelWaitGenerator(t, level).GetEnumerator();
	}

	public void Update()
	{
		// A Unity object tests false when unset or destroyed, so nothing here runs before SetCar.
		if (car)
		{
			if (car.transform.position.y < -50)
			{
				int count = 99;
				GameObject[] checkpointArray = GameObject.FindGameObjectsWithTag("spawn");
				count = checkpointArray.Length;
				// The integer Range excludes its upper bound, so with three spawn objects ram is
				// 0, 1 or 2. With no spawn-tagged objects, count is 0, Range returns 0, and
				// indexing the empty array throws.
				int ram = UnityEngine.Random.Range(0, count);

				while (ram == count)
				{
					ram = UnityEngine.Random.Range(0, count);
				}

				car.transform.position = checkpointArray[ram].transform.position;
			}
		}

		if (Input.GetKeyDown("escape"))
		{
			// Music volume is set back to the stored option before the title scene loads.
			GameManager.instance.music_volume(GameManager.opt_volume);
			Application.LoadLevel("_Title");
		}

		if (GameManager.can_start)
		{
			// Velocity in metres per second times 3600/1000 gives km/h; for example, 10 m/s
			// becomes 36.
			if (GameManager.opt_speedo)
				GameManager.speedoRPM = car.GetComponent<Rigidbody>().velocity.magnitude * 3600 / 1000;

			GameManager.gameTimer += Time.deltaTime;
			// "0.0" gives one decimal place: a total of 12.34 shows as "12.3 secs".
			timer.text = string.Empty + GameManager.gameTimer.ToString("0.0") + " secs";
		}
	}

	public IEnumerator keyboardController()
	{
		return new CompilerGenerated.GameTimerObjectGenerator(this).GetEnumerator();
	}

	public IEnumerator playSound(object clip)
	{
		return new CompilerGenerated.GameTimerClipGenerator(clip, this).GetEnumerator();
	}

	public IEnumerator countdown_go()
	{
		return new CompilerGenerated.GameTimerWaitGenerator(this).GetEnumerator();
	}

	public void Main()
	{
	}

	/// <summary>
	/// Returns the value just assigned, so a caller can chain the set.
	/// </summary>
	internal GameObject SetCar(GameObject value)
	{
		return car = value;
	}

	internal GameObject GetCar()
	{
		return car;
	}

	internal SmoothFollow GetFollow()
	{
		return follow;
	}
}
