/*
 * Moves a Platform_09_1 back and forth forever between two local positions, easing x and y
 * together with Mathf.Lerp and yielding WaitForFixedUpdate between steps. The first leg aims at
 * (-2.752, 30) while x is above -2.75, and the second aims at (-0.029, 32.572) while x is below
 * -0.03. The platform's SmoothTime() holds the speed. Each step blends by deltaTime * SmoothTime()
 * and then adds deltaTime to it, and each change of leg resets it to 0.01.
 */
namespace CompilerGenerated
{
    [global::System.Serializable]
    class PlatformOneRiseEnumerator : Boo.Lang.GenericGeneratorEnumerator<global::UnityEngine.WaitForFixedUpdate>, global::System.Collections.IEnumerator
    {
        internal float firstXLerp;
        
        internal global::UnityEngine.Vector3 firstPosition;
        
        internal float firstYLerp;
        
        internal global::UnityEngine.Vector3 firstYPosition;
        
        internal float secondXLerp;
        
        internal global::UnityEngine.Vector3 secondPosition;
        
        internal float secondYLerp;
        
        internal global::UnityEngine.Vector3 secondYPosition;
        
        internal global::Platform_09_1 platform;
        
        public PlatformOneRiseEnumerator(global::Platform_09_1 self_)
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
            // resumes the second, so the leg is read back from the state rather than stored.
            bool firstLeg = this._state != 2;
            // The loop leaves only through a return: when a leg's x test fails, the speed is reset
            // and the other leg is tried in the same call.
            while (true)
            {
                if (firstLeg)
                {
                    // The target -2.752 lies just past this -2.75 test, so the eased x crosses it
                    // and the leg ends; the second leg pairs -0.029 with -0.03 the same way.
                    if (this.platform.transform.localPosition.x > (2.75f * -1))
                    {
                        // The blend factor grows each step because SmoothTime() is raised below, so
                        // the motion starts slow and speeds up; once deltaTime * SmoothTime()
                        // reaches 1, Lerp clamps and the axis snaps to the target.
                        this.firstXLerp = global::UnityEngine.Mathf.Lerp(this.platform.transform.localPosition.x, (2.752f * -1), (global::UnityEngine.Time.deltaTime * this.platform.SmoothTime()));
                        this.firstPosition = this.platform.transform.localPosition;
                        this.firstPosition.x = this.firstXLerp;
                        this.platform.transform.localPosition = this.firstPosition;
                        this.firstYLerp = global::UnityEngine.Mathf.Lerp(this.platform.transform.localPosition.y, 30f, (global::UnityEngine.Time.deltaTime * this.platform.SmoothTime()));
                        this.firstYPosition = this.platform.transform.localPosition;
                        this.firstYPosition.y = this.firstYLerp;
                        this.platform.transform.localPosition = this.firstYPosition;
                        // Example: speed 0.01 and deltaTime 0.02 give t = 0.0002 on the first
                        // step; after 50 such steps the speed is 1.01 and t is about 0.02.
                        this.platform.SmoothTime(this.platform.SmoothTime() + global::UnityEngine.Time.deltaTime);
                        return this.Yield(1, new global::UnityEngine.WaitForFixedUpdate());
                    }
                }
                else if (this.platform.transform.localPosition.x < (0.03f * -1))
                {
                    this.secondXLerp = global::UnityEngine.Mathf.Lerp(this.platform.transform.localPosition.x, (0.029f * -1), (global::UnityEngine.Time.deltaTime * this.platform.SmoothTime()));
                    this.secondPosition = this.platform.transform.localPosition;
                    this.secondPosition.x = this.secondXLerp;
                    this.platform.transform.localPosition = this.secondPosition;
                    this.secondYLerp = global::UnityEngine.Mathf.Lerp(this.platform.transform.localPosition.y, 32.572f, (global::UnityEngine.Time.deltaTime * this.platform.SmoothTime()));
                    this.secondYPosition = this.platform.transform.localPosition;
                    this.secondYPosition.y = this.secondYLerp;
                    this.platform.transform.localPosition = this.secondYPosition;
                    this.platform.SmoothTime(this.platform.SmoothTime() + global::UnityEngine.Time.deltaTime);
                    return this.Yield(2, new global::UnityEngine.WaitForFixedUpdate());
                }
                this.platform.SmoothTime(0.01f);
                firstLeg = !firstLeg;
            }
        }
    }
}
