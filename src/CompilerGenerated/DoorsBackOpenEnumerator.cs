/*
 * Raises the back door of a Doors object to y = 3.5 at 7 units per second of Time.deltaTime, one
 * step per MoveNext call. The first call, in neither state 1 nor 2, makes doors.inside's renderer
 * visible before moving; resumed calls in state 1 skip that. The finishing step also hides
 * doors.outside's renderer. A door that starts at or above 3.5 skips both the report and the
 * hiding. State 2 then ends the run, so later calls return false.
 */
namespace CompilerGenerated
{
    [global::System.Serializable]
    class DoorsBackOpenEnumerator : Boo.Lang.GenericGeneratorEnumerator<object>, global::System.Collections.IEnumerator
    {
        internal float backYLerp;
        
        internal global::UnityEngine.Vector3 backPosition;
        
        internal float backYClamp;
        
        internal global::UnityEngine.Vector3 backClampPosition;
        
        internal global::Doors doors;
        
        public DoorsBackOpenEnumerator(global::Doors self_)
        {
            this.doors = self_;
        }
        
        public override bool MoveNext()
        {
            switch (this._state)
            {
                case 1:
                    break;
                case 2:
                    return false;
                default:
                    this.doors.inside.renderer.enabled = true;
                    break;
            }
            if (this.doors.backDoor.position.y < 3.5f)
            {
                // Example: y = 3.45 and deltaTime 0.02 give 3.45 + 0.14 = 3.59, which is clamped
                // below.
                this.backYLerp = (this.doors.backDoor.position.y + (global::UnityEngine.Time.deltaTime * 7));
                this.backPosition = this.doors.backDoor.position;
                this.backPosition.y = this.backYLerp;
                this.doors.backDoor.position = this.backPosition;
                // Reaching or overshooting 3.5 clamps it to exactly 3.5; BackDoorClosed(false) runs
                // only on that step.
                if (this.doors.backDoor.position.y >= 3.5f)
                {
                    this.backYClamp = 3.5f;
                    this.backClampPosition = this.doors.backDoor.position;
                    this.backClampPosition.y = this.backYClamp;
                    this.doors.backDoor.position = this.backClampPosition;
                    this.doors.BackDoorClosed(false);
                    this.doors.outside.renderer.enabled = false;
                }
                return this.Yield(1, null);
            }
            this.Yield(2, null);
            return false;
        }
    }
}
