/*
 * Cycles a PlatformTen along local z forever: out toward -22.1, a 3 second WaitForSeconds, back
 * toward 0.01, another 3 second wait, then out again. MoveNext maps the saved state to the next
 * step. States 2 and 4 follow a pause and reset SmoothTime() to 0.01 before starting the return or
 * outward run. State 3 continues the return, and any other state except 5 continues the outward
 * run. MoveOut and MoveBack each take one eased step and yield WaitForFixedUpdate, or they yield
 * the pause once their z test fails.
 */
namespace CompilerGenerated
{
    [global::System.Serializable]
    class PlatformTenCycleEnumerator : Boo.Lang.GenericGeneratorEnumerator<global::UnityEngine.YieldInstruction>, global::System.Collections.IEnumerator
    {
        internal float firstZLerp;
        
        internal global::UnityEngine.Vector3 firstPosition;
        
        internal float secondZLerp;
        
        internal global::UnityEngine.Vector3 secondPosition;
        
        internal global::PlatformTen platform;
        
        public PlatformTenCycleEnumerator(global::PlatformTen self_)
        {
            this.platform = self_;
        }
        
        public override bool MoveNext()
        {
            switch (this._state)
            {
                case 2:
                    // Without this reset, a run would begin at the speed the previous run ended
                    // with. That can already make deltaTime * SmoothTime() reach 1, so Lerp would
                    // clamp and jump straight to the target.
                    this.platform.SmoothTime(0.01f);
                    return this.MoveBack();
                case 3:
                    return this.MoveBack();
                case 4:
                    this.platform.SmoothTime(0.01f);
                    return this.MoveOut();
                case 5:
                    return false;
                default:
                    return this.MoveOut();
            }
        }
        
        /// <summary>
        /// Eases z toward -22.1, just past the -22.09 test, so the run finishes; SmoothTime() grows
        /// each step, so it speeds up.
        /// </summary>
        private bool MoveOut()
        {
            if (this.platform.transform.localPosition.z > (22.09f * -1))
            {
                this.firstZLerp = global::UnityEngine.Mathf.Lerp(this.platform.transform.localPosition.z, (22.1f * -1), (global::UnityEngine.Time.deltaTime * this.platform.SmoothTime()));
                this.firstPosition = this.platform.transform.localPosition;
                this.firstPosition.z = this.firstZLerp;
                this.platform.transform.localPosition = this.firstPosition;
                this.platform.SmoothTime(this.platform.SmoothTime() + global::UnityEngine.Time.deltaTime);
                return this.Yield(1, new global::UnityEngine.WaitForFixedUpdate());
            }
            return this.Yield(2, new global::UnityEngine.WaitForSeconds(3f));
        }
        
        /// <summary>
        /// Eases z toward 0.01, just past the 0 test, so the return run can end; the speed grows
        /// each step the same way as in MoveOut.
        /// </summary>
        private bool MoveBack()
        {
            if (this.platform.transform.localPosition.z < 0)
            {
                this.secondZLerp = global::UnityEngine.Mathf.Lerp(this.platform.transform.localPosition.z, 0.01f, (global::UnityEngine.Time.deltaTime * this.platform.SmoothTime()));
                this.secondPosition = this.platform.transform.localPosition;
                this.secondPosition.z = this.secondZLerp;
                this.platform.transform.localPosition = this.secondPosition;
                this.platform.SmoothTime(this.platform.SmoothTime() + global::UnityEngine.Time.deltaTime);
                return this.Yield(3, new global::UnityEngine.WaitForFixedUpdate());
            }
            return this.Yield(4, new global::UnityEngine.WaitForSeconds(3f));
        }
    }
}
