/*
 * Coroutine state machines for a driving game and its menu. CarSpawnRoutine prepares a round: it
 * swaps tagged marker objects for bonus pickups, spawns the car at a random spawn point, puts the
 * camera above it, sets image effects and starts input polling and the countdown.
 * CountdownRoutine, InputPollRoutine, PlayClipRoutine, LoadLevelRoutine and MenuSlideRoutine each
 * keep their progress in the inherited _state and resume through Yield(nextState, value), whose
 * result MoveNext returns. They share static flags on GameManager and gameTimer.
 * GameManager.can_start is cleared at spawn, set at "GO!", and gates every input the poller
 * handles.
 */
using Boo.Lang.Runtime;
namespace CompilerGenerated
{
    /// <summary>
    /// Sets up one round in a single pass. The first MoveNext does all the work in one frame and
    /// ends by yielding the countdown's Coroutine, so Unity resumes it only after the countdown has
    /// finished.
    /// </summary>
    [System.Serializable]
    class CarSpawnRoutine : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.Coroutine>, System.Collections.IEnumerator
    {
        /// <summary>
        /// Every local value of the routine is kept in a field so it lasts between MoveNext calls;
        /// the tag lookups, loop counters and copied positions below are written and read inside
        /// the one setup pass.
        /// </summary>
        internal UnityEngine.GameObject[] bonus100Pickups;
        
        internal object lastInstance;
        
        internal UnityEngine.GameObject[] bonus500Pickups;
        
        internal UnityEngine.GameObject[] bonus5000Pickups;
        
        internal int spawnCount;
        
        internal UnityEngine.GameObject[] spawnPoints;
        
        internal int randomSpawnIndex;
        
        internal int bonus100Index;
        
        internal UnityEngine.GameObject[] bonus100Array;
        
        internal int bonus100Length;
        
        internal int bonus500Index;
        
        internal UnityEngine.GameObject[] bonus500Array;
        
        internal int bonus500Length;
        
        internal int bonus5000Index;
        
        internal UnityEngine.GameObject[] bonus5000Array;
        
        internal int bonus5000Length;
        
        internal float carPositionX;
        
        internal UnityEngine.Vector3 cameraPosition;
        
        internal float carPositionZ;
        
        internal UnityEngine.Vector3 cameraPositionZ;
        
        internal float carHeight;
        
        internal UnityEngine.Vector3 cameraPositionAboveCar;
        
        /// <summary>
        /// The gameTimer component that supplies the prefabs, cameras and speedo, takes the new car
        /// through SetCar/GetCar, and hosts the follow-up coroutines.
        /// </summary>
        internal gameTimer owner;
        
        public CarSpawnRoutine(gameTimer self_)
        {
            owner = self_;
        }
        
        /// <summary>
        /// Any state other than 1 or 2 runs the setup. State 1 is reached after the countdown ends;
        /// it records state 2 and returns false, and state 2 only returns false.
        /// </summary>
        public override bool MoveNext()
        {
            switch (_state)
            {
                case 1:
                    Yield(2, null);
                    return false;
                case 2:
                    return false;
            }
            // Resets the time scale to 1, since InputPollRoutine's pause sets it to 0 and a pause
            // left on would freeze physics and the countdown's WaitForSeconds.
            UnityEngine.Time.timeScale = 1f;
            GameManager.countdowntogo = 3;
            // Bonus pickups are placed only in "crazy" or "timed" mode and only when the bonus
            // option is on; in other cases the markers stay in the scene untouched.
            if (((GameManager.gameMode == "crazy") 
                        || (GameManager.gameMode == "timed")))
            {
                if (GameManager.opt_gamebonus)
                {
                    // Each object tagged wp100p is a placeholder: the 100-point prefab is
                    // instantiated at its position and rotation, renamed, and the marker
                    // destroyed. For example, three markers give three bonus_100p objects and no
                    // markers. The name goes through SetProperty because lastInstance is typed as
                    // object.
                    bonus100Pickups = UnityEngine.GameObject.FindGameObjectsWithTag("wp100p");
                    bonus100Index = 0;
                    bonus100Array = bonus100Pickups;
                    bonus100Length = bonus100Array.Length;
                    for (; (bonus100Index < bonus100Length); ++bonus100Index)
                    {
                        lastInstance = UnityEngine.Object.Instantiate(owner.bonus_100p, bonus100Array[bonus100Index].transform.position, bonus100Array[bonus100Index].transform.rotation);
                        RuntimeServices.SetProperty(lastInstance, "name", "bonus_100p");
                        UnityEngine.Object.Destroy(bonus100Array[bonus100Index]);
                    }
                    // Same swap for the 500-point markers, using the bonus_500p prefab and name.
                    bonus500Pickups = UnityEngine.GameObject.FindGameObjectsWithTag("wp500p");
                    bonus500Index = 0;
                    bonus500Array = bonus500Pickups;
                    bonus500Length = bonus500Array.Length;
                    for (; (bonus500Index < bonus500Length); ++bonus500Index)
                    {
                        lastInstance = UnityEngine.Object.Instantiate(owner.bonus_500p, bonus500Array[bonus500Index].transform.position, bonus500Array[bonus500Index].transform.rotation);
                        RuntimeServices.SetProperty(lastInstance, "name", "bonus_500p");
                        UnityEngine.Object.Destroy(bonus500Array[bonus500Index]);
                    }
                    // Same swap for the 5000-point markers. With no tagged markers of a kind, the
                    // length is 0 and its loop does nothing.
                    bonus5000Pickups = UnityEngine.GameObject.FindGameObjectsWithTag("wp5000p");
                    bonus5000Index = 0;
                    bonus5000Array = bonus5000Pickups;
                    bonus5000Length = bonus5000Array.Length;
                    for (; (bonus5000Index < bonus5000Length); ++bonus5000Index)
                    {
                        lastInstance = UnityEngine.Object.Instantiate(owner.bonus_5000p, bonus5000Array[bonus5000Index].transform.position, bonus5000Array[bonus5000Index].transform.rotation);
                        RuntimeServices.SetProperty(lastInstance, "name", "bonus_5000p");
                        UnityEngine.Object.Destroy(bonus5000Array[bonus5000Index]);
                    }
                }
            }
            spawnCount = 99;
            // The number of spawn points becomes the exclusive upper bound for the random pick:
            // the int overload of Random.Range returns 0 to count-1, so with 4 spawn points the
            // index is 0, 1, 2 or 3.
            spawnPoints = UnityEngine.GameObject.FindGameObjectsWithTag("spawn");
            spawnCount = spawnPoints.Length;
            randomSpawnIndex = UnityEngine.Random.Range(0, spawnCount);
            for (; (randomSpawnIndex == spawnCount); )
            {
                randomSpawnIndex = UnityEngine.Random.Range(0, spawnCount);
            }
            // The car prefab is instantiated at the chosen spawn point's position and rotation and
            // handed to the owner; every later step reads it back through GetCar.
            UnityEngine.Transform spawnPoint = spawnPoints[RuntimeServices.NormalizeArrayIndex(spawnPoints, randomSpawnIndex)].transform;
            owner.SetCar(((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(owner.car1, spawnPoint.position, spawnPoint.rotation))));
            owner.GetCar().name = "Car";
            // SmoothFollow reads its target from a static field, so setting it here points the
            // follow camera at the new car.
            SmoothFollow.target = owner.GetCar().transform;
            // The camera is placed over the car in three copy-edit-assign steps, because
            // transform.position returns a Vector3 copy whose changes must be written back. For a
            // car at (10, 2, -5) the camera ends at (10, 22, -5), with its rotation unchanged.
            carPositionX = owner.GetCar().transform.position.x;
            cameraPosition = owner.camMain.transform.position;
            cameraPosition.x = carPositionX;
            owner.camMain.transform.position = cameraPosition;
            carPositionZ = owner.GetCar().transform.position.z;
            cameraPositionZ = owner.camMain.transform.position;
            cameraPositionZ.z = carPositionZ;
            owner.camMain.transform.position = cameraPositionZ;
            carHeight = owner.GetCar().transform.position.y + 20;
            cameraPositionAboveCar = owner.camMain.transform.position;
            cameraPositionAboveCar.y = carHeight;
            owner.camMain.transform.position = cameraPositionAboveCar;
            // Clears any velocity the prefab carries, so the car starts the countdown at rest.
            owner.GetCar().rigidbody.velocity = UnityEngine.Vector3.zero;
            // The car prefab must contain these child paths. The POV and LOCK cameras and the
            // mirror are stored in static gameTimer fields, where the effect setup below and
            // InputPollRoutine expect them, so these lines must run before either.
            gameTimer.camPOV = owner.GetCar().transform.Find("Graphics/camera_POV").camera;
            gameTimer.camLOCK = owner.GetCar().transform.Find("Graphics/camera_LOCK").camera;
            gameTimer.rev_mirror = owner.GetCar().transform.Find("Mirror").gameObject;
            // Effects are set on all four cameras together. Motion blur needs its option on and
            // low-spec off. Glow is on when bloom is chosen, or when the night-time optimisation
            // is on and opt_nighttime is nonzero. Without image-effect support, both are off
            // everywhere.
            if (UnityEngine.SystemInfo.supportsImageEffects)
            {
                if ((GameManager.opt_motionblur && (!GameManager.opt_lowspec && UnityEngine.SystemInfo.supportsImageEffects)))
                {
                    // enabled is set late-bound because GetComponent(typeof(...)) returns a plain
                    // Component, which has no enabled member of its own.
                    RuntimeServices.SetProperty(owner.camMain.GetComponent(typeof(MotionBlur)), "enabled", true);
                    RuntimeServices.SetProperty(owner.camTop.GetComponent(typeof(MotionBlur)), "enabled", true);
                    RuntimeServices.SetProperty(gameTimer.camPOV.GetComponent(typeof(MotionBlur)), "enabled", true);
                    RuntimeServices.SetProperty(gameTimer.camLOCK.GetComponent(typeof(MotionBlur)), "enabled", true);
                }
                else
                {
                    RuntimeServices.SetProperty(owner.camMain.GetComponent(typeof(MotionBlur)), "enabled", false);
                    RuntimeServices.SetProperty(owner.camTop.GetComponent(typeof(MotionBlur)), "enabled", false);
                    RuntimeServices.SetProperty(gameTimer.camPOV.GetComponent(typeof(MotionBlur)), "enabled", false);
                    RuntimeServices.SetProperty(gameTimer.camLOCK.GetComponent(typeof(MotionBlur)), "enabled", false);
                }
                if ((GameManager.opt_bloom || (GameManager.opt_nighttimeoptimum && (0 != GameManager.opt_nighttime))))
                {
                    RuntimeServices.SetProperty(owner.camMain.GetComponent(typeof(GlowEffect)), "enabled", true);
                    RuntimeServices.SetProperty(owner.camTop.GetComponent(typeof(GlowEffect)), "enabled", true);
                    RuntimeServices.SetProperty(gameTimer.camPOV.GetComponent(typeof(GlowEffect)), "enabled", true);
                    RuntimeServices.SetProperty(gameTimer.camLOCK.GetComponent(typeof(GlowEffect)), "enabled", true);
                }
                else
                {
                    RuntimeServices.SetProperty(owner.camMain.GetComponent(typeof(GlowEffect)), "enabled", false);
                    RuntimeServices.SetProperty(owner.camTop.GetComponent(typeof(GlowEffect)), "enabled", false);
                    RuntimeServices.SetProperty(gameTimer.camPOV.GetComponent(typeof(GlowEffect)), "enabled", false);
                    RuntimeServices.SetProperty(gameTimer.camLOCK.GetComponent(typeof(GlowEffect)), "enabled", false);
                }
            }
            else
            {
                RuntimeServices.SetProperty(owner.camMain.GetComponent(typeof(GlowEffect)), "enabled", false);
                RuntimeServices.SetProperty(owner.camTop.GetComponent(typeof(GlowEffect)), "enabled", false);
                RuntimeServices.SetProperty(gameTimer.camPOV.GetComponent(typeof(GlowEffect)), "enabled", false);
                RuntimeServices.SetProperty(gameTimer.camLOCK.GetComponent(typeof(GlowEffect)), "enabled", false);
                RuntimeServices.SetProperty(owner.camMain.GetComponent(typeof(MotionBlur)), "enabled", false);
                RuntimeServices.SetProperty(owner.camTop.GetComponent(typeof(MotionBlur)), "enabled", false);
                RuntimeServices.SetProperty(gameTimer.camPOV.GetComponent(typeof(MotionBlur)), "enabled", false);
                RuntimeServices.SetProperty(gameTimer.camLOCK.GetComponent(typeof(MotionBlur)), "enabled", false);
            }
            // The extra cameras are switched off so the round starts from camMain; Unity's bool
            // conversion on each object makes each check false for a missing or destroyed one.
            if (gameTimer.camPOV)
            {
                gameTimer.camPOV.enabled = false;
            }
            if (gameTimer.camLOCK)
            {
                gameTimer.camLOCK.enabled = false;
            }
            if (owner.camTop)
            {
                owner.camTop.enabled = false;
            }
            // The speedometer's visibility follows the stored option; InputPollRoutine can toggle
            // it later.
            if (GameManager.opt_speedo)
            {
                owner.speedo.SetActiveRecursively(true);
            }
            else
            {
                owner.speedo.SetActiveRecursively(false);
            }
            // Clearing can_start blocks all of InputPollRoutine's handling until CountdownRoutine
            // sets it again at "GO!".
            GameManager.can_start = false;
            // Input polling is started separately and never waited for; the countdown's Coroutine
            // is yielded so this routine waits for it.
            owner.StartCoroutine_Auto(owner.keyboardController());
            return Yield(1, owner.StartCoroutine_Auto(owner.countdown_go()));
        }
    }
    
    /// <summary>
    /// Waits a given number of seconds, then loads a level. Both values are held as object and
    /// converted late-bound.
    /// </summary>
    [System.Serializable]
    class LoadLevelRoutine : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
    {
        internal object delay;
        
        internal object levelName;
        
        public LoadLevelRoutine(object t, object level)
        {
            delay = t;
            levelName = level;
        }
        
        public override bool MoveNext()
        {
            switch (_state)
            {
                case 1:
                    // LoadLevel is invoked late-bound with levelName as the only argument, so the
                    // overload is chosen at run time from that argument's type.
                    UnityScript.Lang.UnityRuntimeServices.Invoke(typeof(UnityEngine.Application), "LoadLevel", new object[] {
                                levelName}, typeof(UnityEngine.MonoBehaviour));
                    Yield(2, null);
                    return false;
                case 2:
                    return false;
            }
            // On the first call the delay is read as a float through UnboxSingle and wrapped in a
            // WaitForSeconds; the level load runs on the next MoveNext, once that time has passed.
            return Yield(1, new UnityEngine.WaitForSeconds(RuntimeServices.UnboxSingle(delay)));
        }
    }
    
    /// <summary>
    /// Polls input once per frame for the rest of the round. Its own code never moves it to state
    /// 2, so it runs until the coroutine is stopped or its host goes away.
    /// </summary>
    [System.Serializable]
    class InputPollRoutine : Boo.Lang.GenericGeneratorEnumerator<System.Object>, System.Collections.IEnumerator
    {
        internal gameTimer owner;
        
        public InputPollRoutine(gameTimer self_)
        {
            owner = self_;
        }
        
        public override bool MoveNext()
        {
            switch (_state)
            {
                case 1:
                    // Nothing is handled before the countdown's "GO!", so the speedo, mirror,
                    // pause and cameras can't be used during the countdown.
                    if (GameManager.can_start)
                    {
                        // Each toggle flips both the object's visibility and the option, then
                        // saves the option to PlayerPrefs as 1 or 0, so the choice carries over to
                        // the next round through the same key.
                        if (UnityEngine.Input.GetButtonDown("Speedo"))
                        {
                            if (GameManager.opt_speedo)
                            {
                                owner.speedo.SetActiveRecursively(false);
                                GameManager.opt_speedo = false;
                            }
                            else
                            {
                                owner.speedo.SetActiveRecursively(true);
                                GameManager.opt_speedo = true;
                            }
                            UnityEngine.PlayerPrefs.SetInt("opt_speedo", ((GameManager.opt_speedo) 
                                            ? (1) : (0)));
                        }
                        if (UnityEngine.Input.GetButtonDown("rearViewmirror"))
                        {
                            if (GameManager.opt_mirror)
                            {
                                gameTimer.rev_mirror.SetActiveRecursively(false);
                                GameManager.opt_mirror = false;
                            }
                            else
                            {
                                gameTimer.rev_mirror.SetActiveRecursively(true);
                                GameManager.opt_mirror = true;
                            }
                            UnityEngine.PlayerPrefs.SetInt("opt_mirror", ((GameManager.opt_mirror) 
                                            ? (1) : (0)));
                        }
                        // Pause sets the time scale to 0 and shows the pause texture. This routine
                        // still runs while paused, because yielding null waits one frame and
                        // doesn't depend on the time scale, so pressing Pause again can resume.
                        if (UnityEngine.Input.GetButtonDown("Pause"))
                        {
                            if (GameManager.pausing)
                            {
                                GameManager.pausing = false;
                                UnityEngine.Time.timeScale = 1f;
                                owner.pause_gui.guiTexture.enabled = false;
                            }
                            else
                            {
                                GameManager.pausing = true;
                                UnityEngine.Time.timeScale = 0f;
                                owner.pause_gui.guiTexture.enabled = true;
                            }
                        }
                        // Camera switches fire on button release. Each leaves exactly one of the
                        // four cameras enabled; if several are released in the same frame, the
                        // last one checked (camLOCK) wins.
                        if (UnityEngine.Input.GetButtonUp("camMain"))
                        {
                            owner.camMain.enabled = true;
                            owner.camTop.enabled = false;
                            gameTimer.camPOV.enabled = false;
                            gameTimer.camLOCK.enabled = false;
                        }
                        if (UnityEngine.Input.GetButtonUp("camTop"))
                        {
                            owner.camMain.enabled = false;
                            owner.camTop.enabled = true;
                            gameTimer.camPOV.enabled = false;
                            gameTimer.camLOCK.enabled = false;
                        }
                        if (UnityEngine.Input.GetButtonUp("camPOV"))
                        {
                            owner.camMain.enabled = false;
                            owner.camTop.enabled = false;
                            gameTimer.camPOV.enabled = true;
                            gameTimer.camLOCK.enabled = false;
                        }
                        if (UnityEngine.Input.GetButtonUp("camLOCK"))
                        {
                            owner.camMain.enabled = false;
                            owner.camTop.enabled = false;
                            gameTimer.camPOV.enabled = false;
                            gameTimer.camLOCK.enabled = true;
                        }
                    }
                    // Falls through to Yield(1, null) below, so every call, including the first,
                    // waits one frame and comes back to state 1.
                    break;
                case 2:
                    return false;
            }
            return Yield(1, null);
        }
        
    }
    
    /// <summary>
    /// Plays one clip on the owner's AudioSource with the music turned down, then restores the
    /// music once the clip stops.
    /// </summary>
    [System.Serializable]
    class PlayClipRoutine : Boo.Lang.GenericGeneratorEnumerator<System.Object>, System.Collections.IEnumerator
    {
        internal object clip;
        
        internal gameTimer owner;
        
        public PlayClipRoutine(object clip, gameTimer self_)
        {
            this.clip = clip;
            owner = self_;
        }
        
        /// <summary>
        /// The first call sets and starts the clip; state 1 just checks it again. Every pass yields
        /// one frame while the clip is still playing.
        /// </summary>
        public override bool MoveNext()
        {
            switch (_state)
            {
                case 1:
                    break;
                case 2:
                    return false;
                default:
                    // The clip is held as object and converted to AudioClip through
                    // RuntimeServices.Coerce before it is assigned.
                    owner.audio.clip = ((UnityEngine.AudioClip)(RuntimeServices.Coerce(clip, typeof(UnityEngine.AudioClip))));
                    // Music is lowered to 0.22 for the length of the clip, and set back to the
                    // saved opt_volume once isPlaying turns false.
                    GameManager.instance.music_volume((0.22f));
                    owner.audio.Play();
                    break;
            }
            if (owner.audio.isPlaying)
            {
                return Yield(1, null);
            }
            GameManager.instance.music_volume(GameManager.opt_volume);
            Yield(2, null);
            return false;
        }
    }
    
    /// <summary>
    /// Runs the start countdown on fixed WaitForSeconds steps. From the first call: music is
    /// lowered and 2 s pass, then "Start in 3" at 2 s, "2" at 3 s, "1" at 4 s, "GO!" at 5 s with
    /// can_start set, and the text is cleared with the music restored at 6 s.
    /// </summary>
    [System.Serializable]
    class CountdownRoutine : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
    {
        internal gameTimer owner;
        
        public CountdownRoutine(gameTimer self_)
        {
            owner = self_;
        }
        
        public override bool MoveNext()
        {
            switch (_state)
            {
                case 1:
                    // The countdown sound plays only when GameManager allows sound effects; the
                    // text sequence runs either way.
                    if (GameManager.instance.can_sfx())
                    {
                        owner.audio.volume = 3;
                        owner.audio.Play();
                    }
                    owner.countdown.text = "Start in 3";
                    owner.timer.text = "Start in 3";
                    return Yield(2, new UnityEngine.WaitForSeconds(1));
                case 2:
                    owner.countdown.text = "Start in 2";
                    owner.timer.text = "Start in 2";
                    return Yield(3, new UnityEngine.WaitForSeconds(1));
                case 3:
                    owner.countdown.text = "Start in 1";
                    owner.timer.text = "Start in 1";
                    return Yield(4, new UnityEngine.WaitForSeconds(1));
                case 4:
                    owner.countdown.text = "GO!";
                    // This is the only place here that sets can_start back to true, which opens
                    // InputPollRoutine's handling for the round.
                    GameManager.can_start = true;
                    return Yield(5, new UnityEngine.WaitForSeconds(1));
                // After the last wait, the on-screen countdown is cleared and the music goes back
                // to its saved volume; the routine then ends.
                case 5:
                    owner.countdown.text = string.Empty;
                    GameManager.instance.music_volume(GameManager.opt_volume);
                    Yield(6, null);
                    return false;
                case 6:
                    return false;
            }
            // The first call lowers the music for the whole countdown and waits 2 s before the
            // first "Start in 3".
            GameManager.instance.music_volume((0.22f));
            return Yield(1, new UnityEngine.WaitForSeconds(2));
        }
    }
    
    /// <summary>
    /// Animates the menu: first it slides the three challenge items left off to the side, then it
    /// slides seven main menu items to their target x positions. GameManager.flying stays true
    /// while it runs.
    /// </summary>
    [System.Serializable]
    class MenuSlideRoutine : Boo.Lang.GenericGeneratorEnumerator<System.Object>, System.Collections.IEnumerator
    {
        /// <summary>
        /// Each X and Position pair holds one menu item's next x and the copied localPosition that
        /// value is written into; the Snap pairs do the same for the final exact placement.
        /// </summary>
        internal float menuChallenge1to50X;
        
        internal UnityEngine.Vector3 menuChallenge1to50Position;
        
        internal float menuChallengeTrickX;
        
        internal UnityEngine.Vector3 menuChallengeTrickPosition;
        
        internal float menuChallengeBackX;
        
        internal UnityEngine.Vector3 menuChallengeBackPosition;
        
        internal float menuOptX;
        
        internal UnityEngine.Vector3 menuOptPosition;
        
        internal float menuInstX;
        
        internal UnityEngine.Vector3 menuInstPosition;
        
        internal float menuChallengeX;
        
        internal UnityEngine.Vector3 menuChallengePosition;
        
        internal float menuTimedX;
        
        internal UnityEngine.Vector3 menuTimedPosition;
        
        internal float menuCrazyX;
        
        internal UnityEngine.Vector3 menuCrazyPosition;
        
        internal float menuAboutX;
        
        internal UnityEngine.Vector3 menuAboutPosition;
        
        internal float menuQuitX;
        
        internal UnityEngine.Vector3 menuQuitPosition;
        
        internal float menuOptSnapX;
        
        internal UnityEngine.Vector3 menuOptSnapPosition;
        
        internal float menuInstSnapX;
        
        internal UnityEngine.Vector3 menuInstSnapPosition;
        
        internal float menuChallengeSnapX;
        
        internal UnityEngine.Vector3 menuChallengeSnapPosition;
        
        internal float menuTimedSnapX;
        
        internal UnityEngine.Vector3 menuTimedSnapPosition;
        
        internal float menuCrazySnapX;
        
        internal UnityEngine.Vector3 menuCrazySnapPosition;
        
        internal float menuAboutSnapX;
        
        internal UnityEngine.Vector3 menuAboutSnapPosition;
        
        internal float menuQuitSnapX;
        
        internal UnityEngine.Vector3 menuQuitSnapPosition;
        
        /// <summary>
        /// The menu component that owns the items being moved and returns each main item's target x
        /// through its GetMenu...X methods.
        /// </summary>
        internal menu_Challenge_Change_In owner;
        
        public MenuSlideRoutine(menu_Challenge_Change_In self_)
        {
            owner = self_;
        }
        
        public override bool MoveNext()
        {
            // slidingOut is true on the first call and in state 1, and false from state 2 on, so
            // once the main items have started moving the challenge slide is never run again.
            bool slidingOut = true;
            switch (_state)
            {
                case 1:
                    break;
                case 2:
                    slidingOut = false;
                    break;
                case 3:
                    return false;
                default:
                    // flying is set once on the first call and cleared when both slides are done.
                    GameManager.flying = true;
                    break;
            }
            // Only menuChallenge1to50's x decides when phase one ends. All three items close a
            // share of deltaTime*2 of their distance to -3 each frame and stop once that item
            // passes -1. For example, at x = 0 with deltaTime 0.02, x becomes -0.12.
            if (slidingOut && (owner.menuChallenge1to50.transform.localPosition.x > (1f * -1)))
            {
                menuChallenge1to50X = UnityEngine.Mathf.Lerp(owner.menuChallenge1to50.transform.localPosition.x, (3f * -1), (UnityEngine.Time.deltaTime * 2));
                menuChallenge1to50Position = owner.menuChallenge1to50.transform.localPosition;
                menuChallenge1to50Position.x = menuChallenge1to50X;
                owner.menuChallenge1to50.transform.localPosition = menuChallenge1to50Position;
                menuChallengeTrickX = UnityEngine.Mathf.Lerp(owner.menuChallengeTrick.transform.localPosition.x, (3f * -1), (UnityEngine.Time.deltaTime * 2));
                menuChallengeTrickPosition = owner.menuChallengeTrick.transform.localPosition;
                menuChallengeTrickPosition.x = menuChallengeTrickX;
                owner.menuChallengeTrick.transform.localPosition = menuChallengeTrickPosition;
                menuChallengeBackX = UnityEngine.Mathf.Lerp(owner.menuChallengeBack.transform.localPosition.x, (3f * -1), (UnityEngine.Time.deltaTime * 2));
                menuChallengeBackPosition = owner.menuChallengeBack.transform.localPosition;
                menuChallengeBackPosition.x = menuChallengeBackX;
                owner.menuChallengeBack.transform.localPosition = menuChallengeBackPosition;
                return Yield(1, null);
            }
            // Phase two is gated only on menuOpt being left of its target; if it is already there,
            // the routine goes straight to the end. The other six items just follow in step.
            if ((owner.menuOpt.transform.localPosition.x < owner.GetMenuOptX()))
            {
                // Each main item closes a share of deltaTime*8 of its gap per frame, so for
                // example a 1-unit gap at deltaTime 0.02 shrinks to 0.84.
                menuOptX = UnityEngine.Mathf.Lerp(owner.menuOpt.transform.localPosition.x, owner.GetMenuOptX(), (UnityEngine.Time.deltaTime * 8));
                menuOptPosition = owner.menuOpt.transform.localPosition;
                menuOptPosition.x = menuOptX;
                owner.menuOpt.transform.localPosition = menuOptPosition;
                menuInstX = UnityEngine.Mathf.Lerp(owner.menuInst.transform.localPosition.x, owner.GetMenuInstX(), (UnityEngine.Time.deltaTime * 8));
                menuInstPosition = owner.menuInst.transform.localPosition;
                menuInstPosition.x = menuInstX;
                owner.menuInst.transform.localPosition = menuInstPosition;
                menuChallengeX = UnityEngine.Mathf.Lerp(owner.menuChallenge.transform.localPosition.x, owner.GetMenuChallengeX(), (UnityEngine.Time.deltaTime * 8));
                menuChallengePosition = owner.menuChallenge.transform.localPosition;
                menuChallengePosition.x = menuChallengeX;
                owner.menuChallenge.transform.localPosition = menuChallengePosition;
                menuTimedX = UnityEngine.Mathf.Lerp(owner.menuTimed.transform.localPosition.x, owner.GetMenuTimedX(), (UnityEngine.Time.deltaTime * 8));
                menuTimedPosition = owner.menuTimed.transform.localPosition;
                menuTimedPosition.x = menuTimedX;
                owner.menuTimed.transform.localPosition = menuTimedPosition;
                menuCrazyX = UnityEngine.Mathf.Lerp(owner.menuCrazy.transform.localPosition.x, owner.GetMenuCrazyX(), (UnityEngine.Time.deltaTime * 8));
                menuCrazyPosition = owner.menuCrazy.transform.localPosition;
                menuCrazyPosition.x = menuCrazyX;
                owner.menuCrazy.transform.localPosition = menuCrazyPosition;
                menuAboutX = UnityEngine.Mathf.Lerp(owner.menuAbout.transform.localPosition.x, owner.GetMenuAboutX(), (UnityEngine.Time.deltaTime * 8));
                menuAboutPosition = owner.menuAbout.transform.localPosition;
                menuAboutPosition.x = menuAboutX;
                owner.menuAbout.transform.localPosition = menuAboutPosition;
                menuQuitX = UnityEngine.Mathf.Lerp(owner.menuQuit.transform.localPosition.x, owner.GetMenuQuitX(), (UnityEngine.Time.deltaTime * 8));
                menuQuitPosition = owner.menuQuit.transform.localPosition;
                menuQuitPosition.x = menuQuitX;
                owner.menuQuit.transform.localPosition = menuQuitPosition;
                // Lerp closes only a fraction of the gap each frame. Once menuOpt is within 0.001
                // of its target, all seven items are set to their exact targets, which makes the
                // check above false on the next frame and ends the animation.
                if ((owner.menuOpt.transform.localPosition.x > (owner.GetMenuOptX() - 0.001f)))
                {
                    menuOptSnapX = owner.GetMenuOptX();
                    menuOptSnapPosition = owner.menuOpt.transform.localPosition;
                    menuOptSnapPosition.x = menuOptSnapX;
                    owner.menuOpt.transform.localPosition = menuOptSnapPosition;
                    menuInstSnapX = owner.GetMenuInstX();
                    menuInstSnapPosition = owner.menuInst.transform.localPosition;
                    menuInstSnapPosition.x = menuInstSnapX;
                    owner.menuInst.transform.localPosition = menuInstSnapPosition;
                    menuChallengeSnapX = owner.GetMenuChallengeX();
                    menuChallengeSnapPosition = owner.menuChallenge.transform.localPosition;
                    menuChallengeSnapPosition.x = menuChallengeSnapX;
                    owner.menuChallenge.transform.localPosition = menuChallengeSnapPosition;
                    menuTimedSnapX = owner.GetMenuTimedX();
                    menuTimedSnapPosition = owner.menuTimed.transform.localPosition;
                    menuTimedSnapPosition.x = menuTimedSnapX;
                    owner.menuTimed.transform.localPosition = menuTimedSnapPosition;
                    menuCrazySnapX = owner.GetMenuCrazyX();
                    menuCrazySnapPosition = owner.menuCrazy.transform.localPosition;
                    menuCrazySnapPosition.x = menuCrazySnapX;
                    owner.menuCrazy.transform.localPosition = menuCrazySnapPosition;
                    menuAboutSnapX = owner.GetMenuAboutX();
                    menuAboutSnapPosition = owner.menuAbout.transform.localPosition;
                    menuAboutSnapPosition.x = menuAboutSnapX;
                    owner.menuAbout.transform.localPosition = menuAboutSnapPosition;
                    menuQuitSnapX = owner.GetMenuQuitX();
                    menuQuitSnapPosition = owner.menuQuit.transform.localPosition;
                    menuQuitSnapPosition.x = menuQuitSnapX;
                    owner.menuQuit.transform.localPosition = menuQuitSnapPosition;
                }
                return Yield(2, null);
            }
            // Both phases are done: flying is cleared and the routine moves to state 3, where any
            // further MoveNext returns false.
            GameManager.flying = false;
            Yield(3, null);
            return false;
        }
    }
}
