/*
 * Lowers a Level7_Lever's gate while lever.Lever() returns true, then calls Lever(false) and
 * TriggerOK(true). The first call loads gateSound into the lever's audio source. Each step starts
 * that sound if it is idle and GameManager.instance.can_sfx() allows it. The run ends once y is
 * -0.5 or less or Lever() turns false, and the sound is stopped either way.
 */
namespace CompilerGenerated
{
    [global::System.Serializable]
    class GateLeverLowerEnumerator : Boo.Lang.GenericGeneratorEnumerator<object>, global::System.Collections.IEnumerator
    {
        internal float gateYLerp;
        
        internal global::UnityEngine.Vector3 gatePosition;
        
        internal global::Level7_Lever lever;
        
        public GateLeverLowerEnumerator(global::Level7_Lever self_)
        {
            this.lever = self_;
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
                    this.lever.audio.clip = this.lever.gateSound;
                    break;
            }
            if (this.lever.gate.transform.position.y > (0.5f * -1) && this.lever.Lever())
            {
                if (!this.lever.audio.isPlaying && global::GameManager.instance.can_sfx())
                {
                    this.lever.audio.Play();
                }
                // Lerp never lands on -1, but aiming past -0.5 lets the loop end; y = 5 with
                // deltaTime 0.02 gives t = 0.04 and 5 + (-1 - 5) * 0.04 = 4.76.
                this.gateYLerp = global::UnityEngine.Mathf.Lerp(this.lever.gate.transform.position.y, -1f, (global::UnityEngine.Time.deltaTime * 2));
                this.gatePosition = this.lever.gate.transform.position;
                this.gatePosition.y = this.gateYLerp;
                this.lever.gate.transform.position = this.gatePosition;
                return this.Yield(1, null);
            }
            if (this.lever.audio.isPlaying)
            {
                this.lever.audio.Stop();
            }
            this.lever.Lever(false);
            this.lever.TriggerOK(true);
            this.Yield(2, null);
            return false;
        }
    }
}
