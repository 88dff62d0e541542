namespace CompilerGenerated
{
    [System.Serializable]
    internal class TimedChangeOutRoutine : Boo.Lang.GenericGeneratorEnumerator<object>, System.Collections.IEnumerator
    {
        /// <summary>
        /// These LerpX/Position pairs carry one item's values through a step. localPosition returns
        /// a Vector3 struct, so x is set on a copy that is then written back whole.
        /// </summary>
        internal float OptLerpX;
        
        internal UnityEngine.Vector3 OptPosition;
        
        internal float InstLerpX;
        
        internal UnityEngine.Vector3 InstPosition;
        
        internal float ChallengeLerpX;
        
        internal UnityEngine.Vector3 ChallengePosition;
        
        internal float TimedLerpX;
        
        internal UnityEngine.Vector3 TimedPosition;
        
        internal float CrazyLerpX;
        
        internal UnityEngine.Vector3 CrazyPosition;
        
        internal float AboutLerpX;
        
        internal UnityEngine.Vector3 AboutPosition;
        
        internal float QuitLerpX;
        
        internal UnityEngine.Vector3 QuitPosition;
        
        internal float Timed60LerpX;
        
        internal UnityEngine.Vector3 Timed60Position;
        
        internal float Timed120LerpX;
        
        internal UnityEngine.Vector3 Timed120Position;
        
        internal float Timed180LerpX;
        
        internal UnityEngine.Vector3 Timed180Position;
        
        internal float Timed360LerpX;
        
        internal UnityEngine.Vector3 Timed360Position;
        
        internal float TimedBackLerpX;
        
        internal UnityEngine.Vector3 TimedBackPosition;
        
        /// <summary>
        /// These Snap pairs hold the values for the exact final placement of the timed items.
        /// </summary>
        internal float Timed60SnapX;
        
        internal UnityEngine.Vector3 Timed60SnapPosition;
        
        internal float Timed120SnapX;
        
        internal UnityEngine.Vector3 Timed120SnapPosition;
        
        internal float Timed180SnapX;
        
        internal UnityEngine.Vector3 Timed180SnapPosition;
        
        internal float Timed360SnapX;
        
        internal UnityEngine.Vector3 Timed360SnapPosition;
        
        internal float TimedBackSnapX;
        
        internal UnityEngine.Vector3 TimedBackSnapPosition;
        
        /// <summary>
        /// This is the menu whose transforms are moved and whose getters give the phase-two
        /// targets. The constructor sets it.
        /// </summary>
        internal menu_Timed_Change_Out Owner;
        
        public TimedChangeOutRoutine(menu_Timed_Change_Out self_)
        {
            this.Owner = self_;
        }
        
        public override bool MoveNext()
        {
            // After completion, every further call returns false without touching any item.
            if (this._state == 3)
            {
                return false;
            }
            // Any state other than 2 or 3 runs phase one, and state 2 resumes phase two directly.
            if (this._state != 2)
            {
                // Only the first call raises the flag; resumed phase-one frames come in with state
                // 1.
                if (this._state != 1)
                {
                    GameManager.flying = true;
                }
                // Only menuOpt's x is tested, and the other six items are moved along with it. The
                // target of -3 lies past the -1 stop, so the easing, which covers part of the
                // remaining gap each frame, crosses the stop in a finite number of frames.
                if (this.Owner.menuOpt.transform.localPosition.x > 1f * -1)
                {
                    // The fraction deltaTime*2 is clamped to 1 by Mathf.Lerp. For example, at x =
                    // 0 with deltaTime 0.02 it is 0.04, and x becomes 0 + (-3 - 0) * 0.04 = -0.12.
                    this.OptLerpX = UnityEngine.Mathf.Lerp(this.Owner.menuOpt.transform.localPosition.x, 3f * -1, UnityEngine.Time.deltaTime * 2);
                    this.OptPosition = this.Owner.menuOpt.transform.localPosition;
                    this.OptPosition.x = this.OptLerpX;
                    this.Owner.menuOpt.transform.localPosition = this.OptPosition;
                    this.InstLerpX = UnityEngine.Mathf.Lerp(this.Owner.menuInst.transform.localPosition.x, 3f * -1, UnityEngine.Time.deltaTime * 2);
                    this.InstPosition = this.Owner.menuInst.transform.localPosition;
                    this.InstPosition.x = this.InstLerpX;
                    this.Owner.menuInst.transform.localPosition = this.InstPosition;
                    this.ChallengeLerpX = UnityEngine.Mathf.Lerp(this.Owner.menuChallenge.transform.localPosition.x, 3f * -1, UnityEngine.Time.deltaTime * 2);
                    this.ChallengePosition = this.Owner.menuChallenge.transform.localPosition;
                    this.ChallengePosition.x = this.ChallengeLerpX;
                    this.Owner.menuChallenge.transform.localPosition = this.ChallengePosition;
                    this.TimedLerpX = UnityEngine.Mathf.Lerp(this.Owner.menuTimed.transform.localPosition.x, 3f * -1, UnityEngine.Time.deltaTime * 2);
                    this.TimedPosition = this.Owner.menuTimed.transform.localPosition;
                    this.TimedPosition.x = this.TimedLerpX;
                    this.Owner.menuTimed.transform.localPosition = this.TimedPosition;
                    this.CrazyLerpX = UnityEngine.Mathf.Lerp(this.Owner.menuCrazy.transform.localPosition.x, 3f * -1, UnityEngine.Time.deltaTime * 2);
                    this.CrazyPosition = this.Owner.menuCrazy.transform.localPosition;
                    this.CrazyPosition.x = this.CrazyLerpX;
                    this.Owner.menuCrazy.transform.localPosition = this.CrazyPosition;
                    this.AboutLerpX = UnityEngine.Mathf.Lerp(this.Owner.menuAbout.transform.localPosition.x, 3f * -1, UnityEngine.Time.deltaTime * 2);
                    this.AboutPosition = this.Owner.menuAbout.transform.localPosition;
                    this.AboutPosition.x = this.AboutLerpX;
                    this.Owner.menuAbout.transform.localPosition = this.AboutPosition;
                    this.QuitLerpX = UnityEngine.Mathf.Lerp(this.Owner.menuQuit.transform.localPosition.x, 3f * -1, UnityEngine.Time.deltaTime * 2);
                    this.QuitPosition = this.Owner.menuQuit.transform.localPosition;
                    this.QuitPosition.x = this.QuitLerpX;
                    this.Owner.menuQuit.transform.localPosition = this.QuitPosition;
                    // This stores state 1 and a null value, so the next call continues phase one.
                    return this.Yield(1, null);
                }
            }
            // Phase two starts within the same call once menuOpt is at or past -1. If menuTimed60
            // already sits at or right of its target, nothing moves and the routine ends at once.
            if (this.Owner.menuTimed60.transform.localPosition.x < this.Owner.GetMenuTimed60X())
            {
                // Each timed item eases toward its own getter's target at fraction deltaTime*8.
                // For example, from x = -3 toward 0 with deltaTime 0.02 the fraction is 0.16 and x
                // becomes -2.52. A deltaTime of 0.125 or more clamps the fraction to 1 and places
                // each item in one frame.
                this.Timed60LerpX = UnityEngine.Mathf.Lerp(this.Owner.menuTimed60.transform.localPosition.x, this.Owner.GetMenuTimed60X(), UnityEngine.Time.deltaTime * 8);
                this.Timed60Position = this.Owner.menuTimed60.transform.localPosition;
                this.Timed60Position.x = this.Timed60LerpX;
                this.Owner.menuTimed60.transform.localPosition = this.Timed60Position;
                this.Timed120LerpX = UnityEngine.Mathf.Lerp(this.Owner.menuTimed120.transform.localPosition.x, this.Owner.GetMenuTimed120X(), UnityEngine.Time.deltaTime * 8);
                this.Timed120Position = this.Owner.menuTimed120.transform.localPosition;
                this.Timed120Position.x = this.Timed120LerpX;
                this.Owner.menuTimed120.transform.localPosition = this.Timed120Position;
                this.Timed180LerpX = UnityEngine.Mathf.Lerp(this.Owner.menuTimed180.transform.localPosition.x, this.Owner.GetMenuTimed180X(), UnityEngine.Time.deltaTime * 8);
                this.Timed180Position = this.Owner.menuTimed180.transform.localPosition;
                this.Timed180Position.x = this.Timed180LerpX;
                this.Owner.menuTimed180.transform.localPosition = this.Timed180Position;
                this.Timed360LerpX = UnityEngine.Mathf.Lerp(this.Owner.menuTimed360.transform.localPosition.x, this.Owner.GetMenuTimed360X(), UnityEngine.Time.deltaTime * 8);
                this.Timed360Position = this.Owner.menuTimed360.transform.localPosition;
                this.Timed360Position.x = this.Timed360LerpX;
                this.Owner.menuTimed360.transform.localPosition = this.Timed360Position;
                this.TimedBackLerpX = UnityEngine.Mathf.Lerp(this.Owner.menuTimedBack.transform.localPosition.x, this.Owner.GetMenuTimedBackX(), UnityEngine.Time.deltaTime * 8);
                this.TimedBackPosition = this.Owner.menuTimedBack.transform.localPosition;
                this.TimedBackPosition.x = this.TimedBackLerpX;
                this.Owner.menuTimedBack.transform.localPosition = this.TimedBackPosition;
                // The ease never fully closes the gap, so once menuTimed60 is within 0.001 of its
                // target, all five items are set exactly. That makes the < test above fail on the
                // next call, which ends the slide. The other four are snapped on menuTimed60's
                // distance alone.
                if (this.Owner.menuTimed60.transform.localPosition.x > this.Owner.GetMenuTimed60X() - 0.001f)
                {
                    this.Timed60SnapX = this.Owner.GetMenuTimed60X();
                    this.Timed60SnapPosition = this.Owner.menuTimed60.transform.localPosition;
                    this.Timed60SnapPosition.x = this.Timed60SnapX;
                    this.Owner.menuTimed60.transform.localPosition = this.Timed60SnapPosition;
                    this.Timed120SnapX = this.Owner.GetMenuTimed120X();
                    this.Timed120SnapPosition = this.Owner.menuTimed120.transform.localPosition;
                    this.Timed120SnapPosition.x = this.Timed120SnapX;
                    this.Owner.menuTimed120.transform.localPosition = this.Timed120SnapPosition;
                    this.Timed180SnapX = this.Owner.GetMenuTimed180X();
                    this.Timed180SnapPosition = this.Owner.menuTimed180.transform.localPosition;
                    this.Timed180SnapPosition.x = this.Timed180SnapX;
                    this.Owner.menuTimed180.transform.localPosition = this.Timed180SnapPosition;
                    this.Timed360SnapX = this.Owner.GetMenuTimed360X();
                    this.Timed360SnapPosition = this.Owner.menuTimed360.transform.localPosition;
                    this.Timed360SnapPosition.x = this.Timed360SnapX;
                    this.Owner.menuTimed360.transform.localPosition = this.Timed360SnapPosition;
                    this.TimedBackSnapX = this.Owner.GetMenuTimedBackX();
                    this.TimedBackSnapPosition = this.Owner.menuTimedBack.transform.localPosition;
                    this.TimedBackSnapPosition.x = this.TimedBackSnapX;
                    this.Owner.menuTimedBack.transform.localPosition = this.TimedBackSnapPosition;
                }
                // State 2 sends the next call straight back into phase two.
                return this.Yield(2, null);
            }
            // This point is reached when menuTimed60 is no longer left of its target. The flag is
            // cleared, state 3 turns later calls into an immediate false, and the false here ends
            // the enumeration.
            GameManager.flying = false;
            this.Yield(3, null);
            return false;
        }
    }
}
