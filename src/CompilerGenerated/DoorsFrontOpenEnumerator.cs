/*
 * Raises the front door of a Doors object to y = 3.5 at 7 units per second of Time.deltaTime, one
 * step per MoveNext call. Only the first call, in neither state 1 nor 2, makes doors.outside's
 * renderer visible; resumed calls in state 1 skip that. This mirrors the back-door opening with
 * the two renderers swapped: outside is shown at the start and inside is hidden at the end. A door
 * that starts at or above 3.5 is left as is with no report, and state 2 then ends the run.
 */
namespace CompilerGenerated
{
    [global::System.Serializable]
    class DoorsFrontOpenEnumerator : Boo.Lang.GenericGeneratorEnumerator<object>, global::System.Collections.IEnumerator
    {
        internal float frontYLerp;
        
        internal global::UnityEngine.Vector3 frontPosition;
        
        internal float frontYClamp;
        
        internal global::UnityEngine.Vector3 frontClampPosition;
        
        internal global::Doors doors;
        
        public DoorsFrontOpenEnumerator(global::Doors self_)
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
                    this.doors.outside.renderer.enabled = true;
                    break;
            }
            if (this.doors.frontDoor.position.y < 3.5f)
            {
                // Example: y = 3.4 and deltaTime 0.02 give 3.4 + 0.14 = 3.54, over the limit, so
                // it is clamped below.
                this.frontYLerp = (this.doors.frontDoor.position.y + (global::UnityEngine.Time.deltaTime * 7));
                this.frontPosition = this.doors.frontDoor.position;
                this.frontPosition.y = this.frontYLerp;
                this.doors.frontDoor.position = this.frontPosition;
                // Reaching or overshooting 3.5 snaps it to exactly 3.5; FrontDoorClosed(false) and
                // hiding the inside happen only on this clamped step.
                if (this.doors.frontDoor.position.y >= 3.5f)
                {
                    this.frontYClamp = 3.5f;
                    this.frontClampPosition = this.doors.frontDoor.position;
                    this.frontClampPosition.y = this.frontYClamp;
                    this.doors.frontDoor.position = this.frontClampPosition;
                    this.doors.FrontDoorClosed(false);
                    this.doors.inside.renderer.enabled = false;
                }
                return this.Yield(1, null);
            }
            this.Yield(2, null);
            return false;
        }
    }
}
