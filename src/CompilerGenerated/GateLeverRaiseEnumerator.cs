/*
 * Raises a Level7_Lever's gate while lever.Lever() returns false, then calls Lever(true) and
 * TriggerOK(true). The first call loads gateSound into the audio source. Each step starts that
 * sound if it is idle and GameManager.instance.can_sfx() allows it. The run ends when y reaches 20
 * or Lever() turns true, and the sound is stopped either way.
 */
namespace CompilerGenerated
{
    [global::System.Serializable]
    class GateLeverRaiseEnumerator : Boo.Lang.GenericGeneratorEnumerator<object>, global::System.Collections.IEnumerator
    {
        internal float gateYLerp;
        
        internal global::UnityEngine.Vector3 gatePosition;
        
        internal global::Level7_Lever lever;
        
        public GateLeverRaiseEnumerator(global::Level7_Lever self_)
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
            if (this.lever.gate.transform.position.y < 20 && !this.lever.Lever())
            {
                if (!this.lever.audio.isPlaying && global::GameManager.instance.can_sfx())
                {
                    this.lever.audio.Play();
                }
                // The target 21 sits past the 20 test so the ease crosses it; y = 0 with deltaTime
                // 0.02 gives t = 0.04 and 0 + 21 * 0.04 = 0.84.
                this.gateYLerp = global::UnityEngine.Mathf.Lerp(this.lever.gate.transform.position.y, 21f, (global::UnityEngine.Time.deltaTime * 2));
                this.gatePosition = this.lever.gate.transform.position;
                this.gatePosition.y = this.gateYLerp;
                this.lever.gate.transform.position = this.gatePosition;
                return this.Yield(1, null);
            }
            if (this.lever.audio.isPlaying)
            {
                this.lever.audio.Stop();
            }
            this.lever.Lever(true);
            this.lever.TriggerOK(true);
            this.Yield(2, null);
            return false;
        }
    }
}
