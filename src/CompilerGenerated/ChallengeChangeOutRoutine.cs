namespace CompilerGenerated
{
    [System.Serializable]
    internal class ChallengeChangeOutRoutine : Boo.Lang.GenericGeneratorEnumerator<object>, System.Collections.IEnumerator
    {
        /// <summary>
        /// Each LerpX/Position pair is scratch space for one item's step. localPosition is a
        /// Vector3 struct, so the code copies it, changes x on the copy and assigns the whole
        /// vector back.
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
        
        internal float Challenge1to50LerpX;
        
        internal UnityEngine.Vector3 Challenge1to50Position;
        
        internal float ChallengeTrickLerpX;
        
        internal UnityEngine.Vector3 ChallengeTrickPosition;
        
        internal float ChallengeBackLerpX;
        
        internal UnityEngine.Vector3 ChallengeBackPosition;
        
        internal float Challenge1to50SnapX;
        
        internal UnityEngine.Vector3 Challenge1to50SnapPosition;
        
        internal float ChallengeTrickSnapX;
        
        internal UnityEngine.Vector3 ChallengeTrickSnapPosition;
        
        internal float ChallengeBackSnapX;
        
        internal UnityEngine.Vector3 ChallengeBackSnapPosition;
        
        /// <summary>
        /// This is the menu whose item objects and target getters every step reads. The constructor
        /// sets it once.
        /// </summary>
        internal menu_Challenge_Change_Out Owner;
        
        public ChallengeChangeOutRoutine(menu_Challenge_Change_Out self_)
        {
            this.Owner = self_;
        }
        
        public override bool MoveNext()
        {
            if (this._state == 3)
            {
                return false;
            }
            // Any state other than 2 or 3 runs phase one first. State 2 goes straight to phase
            // two.
            if (this._state != 2)
            {
                // Only the first call raises the flag, because resumed phase-one frames arrive
                // with state 1.
                if (this._state != 1)
                {
                    GameManager.flying = true;
                }
                // Only menuOpt's x decides when phase one stops, and the other six items move with
                // it unchecked. The target of -3 lies past the -1 threshold, so the ease crosses
                // -1 in a finite number of frames instead of creeping toward it forever.
                if (this.Owner.menuOpt.transform.localPosition.x > 1f * -1)
                {
                    // Mathf.Lerp covers a fraction deltaTime*2 of the remaining distance, clamped
                    // to 1. For example, at x = 0 with deltaTime 0.02 the fraction is 0.04, so x
                    // becomes 0 + (-3 - 0) * 0.04 = -0.12.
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
                    // This stores state 1 with a null current value, so the next call resumes
                    // phase one.
                    return this.Yield(1, null);
                }
            }
            // Phase two also starts within the same call once menuOpt is at or past -1. If
            // menuChallenge1to50 is already at or to the right of its target, nothing moves and
            // the slide ends at once.
            if (this.Owner.menuChallenge1to50.transform.localPosition.x < this.Owner.GetMenuChallenge1to50X())
            {
                // A rate of 8 makes this ease four times faster than phase one. For example, from
                // x = -3 toward a target of 0 with deltaTime 0.02, the fraction is 0.16 and x
                // becomes -2.52. A deltaTime of 0.125 or more gives a fraction of 1 and lands
                // exactly on the target.
                this.Challenge1to50LerpX = UnityEngine.Mathf.Lerp(this.Owner.menuChallenge1to50.transform.localPosition.x, this.Owner.GetMenuChallenge1to50X(), UnityEngine.Time.deltaTime * 8);
                this.Challenge1to50Position = this.Owner.menuChallenge1to50.transform.localPosition;
                this.Challenge1to50Position.x = this.Challenge1to50LerpX;
                this.Owner.menuChallenge1to50.transform.localPosition = this.Challenge1to50Position;
                this.ChallengeTrickLerpX = UnityEngine.Mathf.Lerp(this.Owner.menuChallengeTrick.transform.localPosition.x, this.Owner.GetMenuChallengeTrickX(), UnityEngine.Time.deltaTime * 8);
                this.ChallengeTrickPosition = this.Owner.menuChallengeTrick.transform.localPosition;
                this.ChallengeTrickPosition.x = this.ChallengeTrickLerpX;
                this.Owner.menuChallengeTrick.transform.localPosition = this.ChallengeTrickPosition;
                this.ChallengeBackLerpX = UnityEngine.Mathf.Lerp(this.Owner.menuChallengeBack.transform.localPosition.x, this.Owner.GetMenuChallengeBackX(), UnityEngine.Time.deltaTime * 8);
                this.ChallengeBackPosition = this.Owner.menuChallengeBack.transform.localPosition;
                this.ChallengeBackPosition.x = this.ChallengeBackLerpX;
                this.Owner.menuChallengeBack.transform.localPosition = this.ChallengeBackPosition;
                // Easing alone never quite reaches the target, so once menuChallenge1to50 is
                // within 0.001 of it, all three items are set exactly. That makes the < test above
                // fail on the next call, which ends the slide. The other two items are snapped on
                // this one item's distance alone.
                if (this.Owner.menuChallenge1to50.transform.localPosition.x > this.Owner.GetMenuChallenge1to50X() - 0.001f)
                {
                    this.Challenge1to50SnapX = this.Owner.GetMenuChallenge1to50X();
                    this.Challenge1to50SnapPosition = this.Owner.menuChallenge1to50.transform.localPosition;
                    this.Challenge1to50SnapPosition.x = this.Challenge1to50SnapX;
                    this.Owner.menuChallenge1to50.transform.localPosition = this.Challenge1to50SnapPosition;
                    this.ChallengeTrickSnapX = this.Owner.GetMenuChallengeTrickX();
                    this.ChallengeTrickSnapPosition = this.Owner.menuChallengeTrick.transform.localPosition;
                    this.ChallengeTrickSnapPosition.x = this.ChallengeTrickSnapX;
                    this.Owner.menuChallengeTrick.transform.localPosition = this.ChallengeTrickSnapPosition;
                    this.ChallengeBackSnapX = this.Owner.GetMenuChallengeBackX();
                    this.ChallengeBackSnapPosition = this.Owner.menuChallengeBack.transform.localPosition;
                    this.ChallengeBackSnapPosition.x = this.ChallengeBackSnapX;
                    this.Owner.menuChallengeBack.transform.localPosition = this.ChallengeBackSnapPosition;
                }
                return this.Yield(2, null);
            }
            // This point is reached once menuChallenge1to50 is no longer left of its target. State
            // 3 makes any later call return false at the top, and the false here ends the
            // enumeration now.
            GameManager.flying = false;
            this.Yield(3, null);
            return false;
        }
    }
}
