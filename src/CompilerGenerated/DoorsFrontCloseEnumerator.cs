/*
 * Lowers the front door of a Doors object to y = 0 at 7 units per second of Time.deltaTime, one
 * step per MoveNext call. Each step copies the position, lowers y and assigns the vector back,
 * because the Vector3 read from position is a copy and changing it alone would not move the door.
 * State 2 ends the run, so every later call returns false.
 */
namespace CompilerGenerated
{
    [global::System.Serializable]
    class DoorsFrontCloseEnumerator : Boo.Lang.GenericGeneratorEnumerator<object>, global::System.Collections.IEnumerator
    {
        internal float frontYValue;
        
        internal global::UnityEngine.Vector3 frontPosition;
        
        internal int frontYZero;
        
        internal global::UnityEngine.Vector3 frontZeroPosition;
        
        internal global::Doors doors;
        
        public DoorsFrontCloseEnumerator(global::Doors self_)
        {
            this.doors = self_;
        }
        
        public override bool MoveNext()
        {
            if (this._state == 2)
            {
                return false;
            }
            // A door already at or below 0 ends at once, and FrontDoorClosed(true) is not called.
            if (this.doors.frontDoor.position.y > 0)
            {
                // Example: y = 0.05 and deltaTime 0.016 give 0.05 - 0.112 = -0.062, which the
                // check below snaps to 0.
                this.frontYValue = (this.doors.frontDoor.position.y - (global::UnityEngine.Time.deltaTime * 7));
                this.frontPosition = this.doors.frontDoor.position;
                this.frontPosition.y = this.frontYValue;
                this.doors.frontDoor.position = this.frontPosition;
                // FrontDoorClosed(true) fires on the frame that reaches or overshoots 0.
                if (this.doors.frontDoor.position.y <= 0)
                {
                    this.frontYZero = 0;
                    this.frontZeroPosition = this.doors.frontDoor.position;
                    this.frontZeroPosition.y = (float) this.frontYZero;
                    this.doors.frontDoor.position = this.frontZeroPosition;
                    this.doors.FrontDoorClosed(true);
                }
                return this.Yield(1, null);
            }
            this.Yield(2, null);
            return false;
        }
    }
}
