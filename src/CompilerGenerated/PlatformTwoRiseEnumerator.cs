/*
 * Moves a Platform_09_2 back and forth forever between two local positions, easing x and y
 * together with Mathf.Lerp and yielding WaitForFixedUpdate between steps. The first leg aims at
 * (-4.48, 22.17) while x is above -4.479, and the second aims at (0.34, 26.99) while x is below
 * 0.339. The platform's SmoothTime() holds the speed. Each step blends by deltaTime * SmoothTime()
 * and then adds deltaTime to it, and each change of leg resets it to 0.01.
 */
namespace CompilerGenerated
{
    [global::System.Serializable]
    class PlatformTwoRiseEnumerator : Boo.Lang.GenericGeneratorEnumerator<global::UnityEngine.WaitForFixedUpdate>, global::System.Collections.IEnumerator
    {
        internal float firstXLerp;
        
        internal global::UnityEngine.Vector3 firstPosition;
        
        internal float firstYLerp;
        
        internal global::UnityEngine.Vector3 firstYPosition;
        
        internal float secondXLerp;
        
        internal global::UnityEngine.Vector3 secondPosition;
        
        internal float secondYLerp;
        
        internal global::UnityEngine.Vector3 secondYPosition;
        
        internal global::Platform_09_2 platform;
        
        public PlatformTwoRiseEnumerator(global::Platform_09_2 self_)
        {
            this.platform = self_;
        }
        
        public override bool MoveNext()
        {
            if (this._state == 3)
            {
                return false;
            }
            // A new run in state 0 starts on the first leg; state 1 resumes that leg and state 2
            // resumes the second.
            bool firstLeg = this._state != 2;
            // The loop leaves only through a return: when a leg's x test fails, the speed is reset
            // and the other leg is tried within the same call.
            while (true)
            {
                if (firstLeg)
                {
                    // The target -4.48 lies just past this -4.479 test, so the eased x crosses it
                    // and the leg ends; the second leg pairs 0.34 with 0.339 the same way.
                    if (this.platform.transform.localPosition.x > (4.479f * -1))
                    {
                        // SmoothTime() is raised each step, so the motion accelerates; once deltaTime *
                        // SmoothTime() reaches 1, Lerp clamps and the axis jumps to the target.
                        this.firstXLerp = global::UnityEngine.Mathf.Lerp(this.platform.transform.localPosition.x, (4.48f * -1), (global::UnityEngine.Time.deltaTime * this.platform.SmoothTime()));
                        this.firstPosition = this.platform.transform.localPosition;
                        this.firstPosition.x = this.firstXLerp;
                        this.platform.transform.localPosition = this.firstPosition;
                        this.firstYLerp = global::UnityEngine.Mathf.Lerp(this.platform.transform.localPosition.y, 22.17f, (global::UnityEngine.Time.deltaTime * this.platform.SmoothTime()));
                        this.firstYPosition = this.platform.transform.localPosition;
                        this.firstYPosition.y = this.firstYLerp;
                        this.platform.transform.localPosition = this.firstYPosition;
                        // Example: with deltaTime 0.02 the speed goes 0.01, 0.03, 0.05, so t goes
                        // 0.0002, 0.0006, 0.001; after 50 steps the speed is 1.01.
                        this.platform.SmoothTime(this.platform.SmoothTime() + global::UnityEngine.Time.deltaTime);
                        return this.Yield(1, new global::UnityEngine.WaitForFixedUpdate());
                    }
                }
                else if (this.platform.transform.localPosition.x < 0.339f)
                {
                    this.secondXLerp = global::UnityEngine.Mathf.Lerp(this.platform.transform.localPosition.x, 0.34f, (global::UnityEngine.Time.deltaTime * this.platform.SmoothTime()));
                    this.secondPosition = this.platform.transform.localPosition;
                    this.secondPosition.x = this.secondXLerp;
                    this.platform.transform.localPosition = this.secondPosition;
                    this.secondYLerp = global::UnityEngine.Mathf.Lerp(this.platform.transform.localPosition.y, 26.99f, (global::UnityEngine.Time.deltaTime * this.platform.SmoothTime()));
                    this.secondYPosition = this.platform.transform.localPosition;
                    this.secondYPosition.y = this.secondYLerp;
                    this.platform.transform.localPosition = this.secondYPosition;
                    this.platform.SmoothTime(this.platform.SmoothTime() + global::UnityEngine.Time.deltaTime);
                    return this.Yield(2, new global::UnityEngine.WaitForFixedUpdate());
                }
                // Reached when the current leg's test fails; the reset makes the next leg start
                // slow again.
                this.platform.SmoothTime(0.01f);
                firstLeg = !firstLeg;
            }
        }
    }
}
