/*
 * Turns the owner's guiText material red, waits DelaySeconds, then turns it white and stops. Each
 * MoveNext call runs one step of that sequence, and _state records where the next call resumes.
 */
namespace CompilerGenerated
{
    [System.Serializable]
    internal class BlinkRoutine : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
    {
        internal object DelaySeconds;
        
        internal Blink Owner;
        
        public BlinkRoutine(object delaySeconds, Blink self_)
        {
            this.DelaySeconds = delaySeconds;
            this.Owner = self_;
        }
        
        public override bool MoveNext()
        {
            switch (this._state)
            {
                case 1:
                    this.Owner.guiText.material.color = UnityEngine.Color.white;
                    this.Yield(2, null);
                    return false;
                case 2:
                    return false;
                default:
                    // This is the starting step, taken in any state except 1 or 2. DelaySeconds is
                    // unboxed to a float for the wait, so it must hold a numeric value.
                    this.Owner.guiText.material.color = UnityEngine.Color.red;
                    return this.Yield(1, new UnityEngine.WaitForSeconds(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(this.DelaySeconds)));
            }
        }
    }
}
