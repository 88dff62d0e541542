/*
 * Lowers the back door of a Doors object to y = 0 at 7 units per second of Time.deltaTime, one
 * step per MoveNext call. Each step copies the position, lowers its y and assigns the vector back,
 * because the Vector3 read from position is a copy and changing it alone would not move the door.
 * State 2 ends the run, so every later call returns false.
 */
namespace CompilerGenerated
{
    [global::System.Serializable]
    class DoorsBackCloseEnumerator : Boo.Lang.GenericGeneratorEnumerator<object>, global::System.Collections.IEnumerator
    {
        internal float backYValue;
        
        internal global::UnityEngine.Vector3 backPosition;
        
        internal int backYZero;
        
        internal global::UnityEngine.Vector3 backZeroPosition;
        
        internal global::Doors doors;
        
        public DoorsBackCloseEnumerator(global::Doors self_)
        {
            this.doors = self_;
        }
        
        public override bool MoveNext()
        {
            if (this._state == 2)
            {
                return false;
            }
            // A door already at or below 0 ends at once, and BackDoorClosed(true) is not called.
            if (this.doors.backDoor.position.y > 0)
            {
                // Example: y = 0.1 and deltaTime 0.02 give 0.1 - 0.14 = -0.04, which the check
                // below snaps to 0.
                this.backYValue = (this.doors.backDoor.position.y - (global::UnityEngine.Time.deltaTime * 7));
                this.backPosition = this.doors.backDoor.position;
                this.backPosition.y = this.backYValue;
                this.doors.backDoor.position = this.backPosition;
                // BackDoorClosed(true) fires on the frame that reaches or overshoots 0.
                if (this.doors.backDoor.position.y <= 0)
                {
                    this.backYZero = 0;
                    this.backZeroPosition = this.doors.backDoor.position;
                    this.backZeroPosition.y = (float) this.backYZero;
                    this.doors.backDoor.position = this.backZeroPosition;
                    this.doors.BackDoorClosed(true);
                }
                return this.Yield(1, null);
            }
            this.Yield(2, null);
            return false;
        }
    }
}
