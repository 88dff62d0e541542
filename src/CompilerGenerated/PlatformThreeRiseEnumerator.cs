/*
 * Moves a Platform_09_3 back and forth forever between two local positions, easing x and y
 * together with Mathf.Lerp and yielding WaitForFixedUpdate between steps. The first leg aims at
 * (-1.32, 9.278) while x is above -1.319, and the second aims at (17.27, 27.76) while x is below
 * 17.26. Each target lies just past its test, so the eased x crosses the test and the leg can end.
 * The platform's SmoothTime() holds the speed and is reset to 0.01 at each change of leg.
 */
namespace CompilerGenerated
{
    [global::System.Serializable]
    class PlatformThreeRiseEnumerator : Boo.Lang.GenericGeneratorEnumerator<global::UnityEngine.WaitForFixedUpdate>, global::System.Collections.IEnumerator
    {
        internal float firstXLerp;
        
        internal global::UnityEngine.Vector3 firstPosition;
        
        internal float firstYLerp;
        
        internal global::UnityEngine.Vector3 firstYPosition;
        
        internal float secondXLerp;
        
        internal global::UnityEngine.Vector3 secondPosition;
        
        internal float secondYLerp;
        
        internal global::UnityEngine.Vector3 secondYPosition;
        
        internal global::Platform_09_3 platform;
        
        public PlatformThreeRiseEnumerator(global::Platform_09_3 self_)
        {
            this.platform = self_;
        }
        
        public override bool MoveNext()
        {
            if (this._state == 3)
            {
                return false;
            }
            // State 0 or 1 resumes the first leg and state 2 resumes the second, so the leg is
            // read back from the state rather than stored.
            bool firstLeg = this._state != 2;
            // The loop exits only through a return: a leg whose x test fails resets the speed and
            // hands over to the other leg in the same call.
            while (true)
            {
                if (firstLeg)
                {
                    if (this.platform.transform.localPosition.x > (1.319f * -1))
                    {
                        // The blend factor deltaTime * SmoothTime() grows as the speed rises, so
                        // the motion starts slow and speeds up. Once the factor reaches 1, Lerp
                        // clamps and both axes jump to the target.
                        this.firstXLerp = global::UnityEngine.Mathf.Lerp(this.platform.transform.localPosition.x, (1.32f * -1), (global::UnityEngine.Time.deltaTime * this.platform.SmoothTime()));
                        this.firstPosition = this.platform.transform.localPosition;
                        this.firstPosition.x = this.firstXLerp;
                        this.platform.transform.localPosition = this.firstPosition;
                        this.firstYLerp = global::UnityEngine.Mathf.Lerp(this.platform.transform.localPosition.y, 9.278f, (global::UnityEngine.Time.deltaTime * this.platform.SmoothTime()));
                        this.firstYPosition = this.platform.transform.localPosition;
                        this.firstYPosition.y = this.firstYLerp;
                        this.platform.transform.localPosition = this.firstYPosition;
                        // Only half of deltaTime is added, half the rate used by
                        // PlatformOneRiseEnumerator and PlatformTwoRiseEnumerator. With deltaTime
                        // 0.02 the speed goes 0.01, 0.02, 0.03 and is 0.51 after 50 steps.
                        this.platform.SmoothTime(this.platform.SmoothTime() + global::UnityEngine.Time.deltaTime / 2);
                        return this.Yield(1, new global::UnityEngine.WaitForFixedUpdate());
                    }
                }
                else if (this.platform.transform.localPosition.x < 17.26f)
                {
                    this.secondXLerp = global::UnityEngine.Mathf.Lerp(this.platform.transform.localPosition.x, 17.27f, (global::UnityEngine.Time.deltaTime * this.platform.SmoothTime()));
                    this.secondPosition = this.platform.transform.localPosition;
                    this.secondPosition.x = this.secondXLerp;
                    this.platform.transform.localPosition = this.secondPosition;
                    this.secondYLerp = global::UnityEngine.Mathf.Lerp(this.platform.transform.localPosition.y, 27.76f, (global::UnityEngine.Time.deltaTime * this.platform.SmoothTime()));
                    this.secondYPosition = this.platform.transform.localPosition;
                    this.secondYPosition.y = this.secondYLerp;
                    this.platform.transform.localPosition = this.secondYPosition;
                    this.platform.SmoothTime(this.platform.SmoothTime() + global::UnityEngine.Time.deltaTime / 2);
                    return this.Yield(2, new global::UnityEngine.WaitForFixedUpdate());
                }
                this.platform.SmoothTime(0.01f);
                firstLeg = !firstLeg;
            }
        }
    }
}
