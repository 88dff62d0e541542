namespace CompilerGenerated
{
    [System.Serializable]
    internal class TimedChangeInRoutine : Boo.Lang.GenericGeneratorEnumerator<object>, System.Collections.IEnumerator
    {
        /// <summary>
        /// Each LerpX/Position pair holds one item's working values for the current step. Because
        /// localPosition is a Vector3 struct, x is changed on a copy and the copy is assigned back
        /// to the transform.
        /// </summary>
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
        
        /// <summary>
        /// The Snap pairs do the same job for the final exact placement in phase two.
        /// </summary>
        internal float OptSnapX;
        
        internal UnityEngine.Vector3 OptSnapPosition;
        
        internal float InstSnapX;
        
        internal UnityEngine.Vector3 InstSnapPosition;
        
        internal float ChallengeSnapX;
        
        internal UnityEngine.Vector3 ChallengeSnapPosition;
        
        internal float TimedSnapX;
        
        internal UnityEngine.Vector3 TimedSnapPosition;
        
        internal float CrazySnapX;
        
        internal UnityEngine.Vector3 CrazySnapPosition;
        
        internal float AboutSnapX;
        
        internal UnityEngine.Vector3 AboutSnapPosition;
        
        internal float QuitSnapX;
        
        internal UnityEngine.Vector3 QuitSnapPosition;
        
        /// <summary>
        /// This is the menu that supplies every item object and target getter. The constructor sets
        /// it and nothing here changes it.
        /// </summary>
        internal menu_Timed_Change_In Owner;
        
        public TimedChangeInRoutine(menu_Timed_Change_In self_)
        {
            this.Owner = self_;
        }
        
        public override bool MoveNext()
        {
            // A finished routine reports no further elements however often it is called.
            if (this._state == 3)
            {
                return false;
            }
            // Any state other than 2 or 3 runs phase one. State 2 skips to phase two.
            if (this._state != 2)
            {
                // The flag is raised only on the very first call, since later phase-one frames
                // come in with state 1.
                if (this._state != 1)
                {
                    GameManager.flying = true;
                }
                // menuTimed60 alone gates phase one, and the other four items move alongside it
                // unchecked. Aiming at -3 while stopping at -1 lets the ease, which only ever
                // covers part of the remaining gap, cross the threshold after a finite number of
                // frames.
                if (this.Owner.menuTimed60.transform.localPosition.x > 1f * -1)
                {
                    // Mathf.Lerp with a fraction of deltaTime*2, clamped to 1, moves each item
                    // part of the way each frame. For example, at x = 0.5 with deltaTime 0.02 the
                    // fraction is 0.04, so x becomes 0.5 + (-3 - 0.5) * 0.04 = 0.36.
                    this.Timed60LerpX = UnityEngine.Mathf.Lerp(this.Owner.menuTimed60.transform.localPosition.x, 3f * -1, UnityEngine.Time.deltaTime * 2);
                    this.Timed60Position = this.Owner.menuTimed60.transform.localPosition;
                    this.Timed60Position.x = this.Timed60LerpX;
                    this.Owner.menuTimed60.transform.localPosition = this.Timed60Position;
                    this.Timed120LerpX = UnityEngine.Mathf.Lerp(this.Owner.menuTimed120.transform.localPosition.x, 3f * -1, UnityEngine.Time.deltaTime * 2);
                    this.Timed120Position = this.Owner.menuTimed120.transform.localPosition;
                    this.Timed120Position.x = this.Timed120LerpX;
                    this.Owner.menuTimed120.transform.localPosition = this.Timed120Position;
                    this.Timed180LerpX = UnityEngine.Mathf.Lerp(this.Owner.menuTimed180.transform.localPosition.x, 3f * -1, UnityEngine.Time.deltaTime * 2);
                    this.Timed180Position = this.Owner.menuTimed180.transform.localPosition;
                    this.Timed180Position.x = this.Timed180LerpX;
                    this.Owner.menuTimed180.transform.localPosition = this.Timed180Position;
                    this.Timed360LerpX = UnityEngine.Mathf.Lerp(this.Owner.menuTimed360.transform.localPosition.x, 3f * -1, UnityEngine.Time.deltaTime * 2);
                    this.Timed360Position = this.Owner.menuTimed360.transform.localPosition;
                    this.Timed360Position.x = this.Timed360LerpX;
                    this.Owner.menuTimed360.transform.localPosition = this.Timed360Position;
                    this.TimedBackLerpX = UnityEngine.Mathf.Lerp(this.Owner.menuTimedBack.transform.localPosition.x, 3f * -1, UnityEngine.Time.deltaTime * 2);
                    this.TimedBackPosition = this.Owner.menuTimedBack.transform.localPosition;
                    this.TimedBackPosition.x = this.TimedBackLerpX;
                    this.Owner.menuTimedBack.transform.localPosition = this.TimedBackPosition;
                    // Returning here with state 1 and a null value ends this frame's work, and the
                    // next call repeats phase one.
                    return this.Yield(1, null);
                }
            }
            // Phase two begins in the same call as soon as menuTimed60 is at or past -1. If
            // menuOpt already sits at or to the right of its target, no item moves and the routine
            // finishes immediately.
            if (this.Owner.menuOpt.transform.localPosition.x < this.Owner.GetMenuOptX())
            {
                // Every item eases toward its own target from its own getter, all with the same
                // fraction deltaTime*8. For example, at x = -2 toward a target of 1 with deltaTime
                // 0.02, the fraction is 0.16 and x becomes -2 + 3 * 0.16 = -1.52. With a deltaTime
                // of 0.125 or more the fraction clamps to 1 and each item lands on its target in
                // one frame.
                this.OptLerpX = UnityEngine.Mathf.Lerp(this.Owner.menuOpt.transform.localPosition.x, this.Owner.GetMenuOptX(), UnityEngine.Time.deltaTime * 8);
                this.OptPosition = this.Owner.menuOpt.transform.localPosition;
                this.OptPosition.x = this.OptLerpX;
                this.Owner.menuOpt.transform.localPosition = this.OptPosition;
                this.InstLerpX = UnityEngine.Mathf.Lerp(this.Owner.menuInst.transform.localPosition.x, this.Owner.GetMenuInstX(), UnityEngine.Time.deltaTime * 8);
                this.InstPosition = this.Owner.menuInst.transform.localPosition;
                this.InstPosition.x = this.InstLerpX;
                this.Owner.menuInst.transform.localPosition = this.InstPosition;
                this.ChallengeLerpX = UnityEngine.Mathf.Lerp(this.Owner.menuChallenge.transform.localPosition.x, this.Owner.GetMenuChallengeX(), UnityEngine.Time.deltaTime * 8);
                this.ChallengePosition = this.Owner.menuChallenge.transform.localPosition;
                this.ChallengePosition.x = this.ChallengeLerpX;
                this.Owner.menuChallenge.transform.localPosition = this.ChallengePosition;
                this.TimedLerpX = UnityEngine.Mathf.Lerp(this.Owner.menuTimed.transform.localPosition.x, this.Owner.GetMenuTimedX(), UnityEngine.Time.deltaTime * 8);
                this.TimedPosition = this.Owner.menuTimed.transform.localPosition;
                this.TimedPosition.x = this.TimedLerpX;
                this.Owner.menuTimed.transform.localPosition = this.TimedPosition;
                this.CrazyLerpX = UnityEngine.Mathf.Lerp(this.Owner.menuCrazy.transform.localPosition.x, this.Owner.GetMenuCrazyX(), UnityEngine.Time.deltaTime * 8);
                this.CrazyPosition = this.Owner.menuCrazy.transform.localPosition;
                this.CrazyPosition.x = this.CrazyLerpX;
                this.Owner.menuCrazy.transform.localPosition = this.CrazyPosition;
                this.AboutLerpX = UnityEngine.Mathf.Lerp(this.Owner.menuAbout.transform.localPosition.x, this.Owner.GetMenuAboutX(), UnityEngine.Time.deltaTime * 8);
                this.AboutPosition = this.Owner.menuAbout.transform.localPosition;
                this.AboutPosition.x = this.AboutLerpX;
                this.Owner.menuAbout.transform.localPosition = this.AboutPosition;
                this.QuitLerpX = UnityEngine.Mathf.Lerp(this.Owner.menuQuit.transform.localPosition.x, this.Owner.GetMenuQuitX(), UnityEngine.Time.deltaTime * 8);
                this.QuitPosition = this.Owner.menuQuit.transform.localPosition;
                this.QuitPosition.x = this.QuitLerpX;
                this.Owner.menuQuit.transform.localPosition = this.QuitPosition;
                // Easing only shrinks the gap, so once menuOpt is within 0.001 of its target, all
                // seven items are placed exactly on their targets. That exact placement makes the
                // < test at the top of phase two fail on the next call, ending the slide. The six
                // other items are snapped on menuOpt's distance alone, whatever their own gaps.
                if (this.Owner.menuOpt.transform.localPosition.x > this.Owner.GetMenuOptX() - 0.001f)
                {
                    this.OptSnapX = this.Owner.GetMenuOptX();
                    this.OptSnapPosition = this.Owner.menuOpt.transform.localPosition;
                    this.OptSnapPosition.x = this.OptSnapX;
                    this.Owner.menuOpt.transform.localPosition = this.OptSnapPosition;
                    this.InstSnapX = this.Owner.GetMenuInstX();
                    this.InstSnapPosition = this.Owner.menuInst.transform.localPosition;
                    this.InstSnapPosition.x = this.InstSnapX;
                    this.Owner.menuInst.transform.localPosition = this.InstSnapPosition;
                    this.ChallengeSnapX = this.Owner.GetMenuChallengeX();
                    this.ChallengeSnapPosition = this.Owner.menuChallenge.transform.localPosition;
                    this.ChallengeSnapPosition.x = this.ChallengeSnapX;
                    this.Owner.menuChallenge.transform.localPosition = this.ChallengeSnapPosition;
                    this.TimedSnapX = this.Owner.GetMenuTimedX();
                    this.TimedSnapPosition = this.Owner.menuTimed.transform.localPosition;
                    this.TimedSnapPosition.x = this.TimedSnapX;
                    this.Owner.menuTimed.transform.localPosition = this.TimedSnapPosition;
                    this.CrazySnapX = this.Owner.GetMenuCrazyX();
                    this.CrazySnapPosition = this.Owner.menuCrazy.transform.localPosition;
                    this.CrazySnapPosition.x = this.CrazySnapX;
                    this.Owner.menuCrazy.transform.localPosition = this.CrazySnapPosition;
                    this.AboutSnapX = this.Owner.GetMenuAboutX();
                    this.AboutSnapPosition = this.Owner.menuAbout.transform.localPosition;
                    this.AboutSnapPosition.x = this.AboutSnapX;
                    this.Owner.menuAbout.transform.localPosition = this.AboutSnapPosition;
                    this.QuitSnapX = this.Owner.GetMenuQuitX();
                    this.QuitSnapPosition = this.Owner.menuQuit.transform.localPosition;
                    this.QuitSnapPosition.x = this.QuitSnapX;
                    this.Owner.menuQuit.transform.localPosition = this.QuitSnapPosition;
                }
                // State 2 makes the next call skip phase one and continue easing here.
                return this.Yield(2, null);
            }
            // This point is reached when menuOpt is no longer left of its target. The flag is
            // cleared, state 3 turns later calls into an immediate false, and the false here ends
            // the enumeration.
            GameManager.flying = false;
            this.Yield(3, null);
            return false;
        }
    }
}
