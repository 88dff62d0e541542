/*
 * Replays a Platform_Spin_Long's animation at random intervals forever. Each call yields a
 * WaitForSeconds of random length. Every call after the first starts the animation unless it is
 * still playing, while the first call only waits.
 */
namespace CompilerGenerated
{
    [global::System.Serializable]
    class SpinningPlatformLongAnimationEnumerator : Boo.Lang.GenericGeneratorEnumerator<global::UnityEngine.WaitForSeconds>, global::System.Collections.IEnumerator
    {
        internal global::Platform_Spin_Long platform;
        
        public SpinningPlatformLongAnimationEnumerator(global::Platform_Spin_Long self_)
        {
            this.platform = self_;
        }
        
        public override bool MoveNext()
        {
            switch (this._state)
            {
                case 1:
                    if (!this.platform.animation.isPlaying)
                    {
                        this.platform.animation.Play();
                    }
                    break;
                case 2:
                    return false;
            }
            // The integer Range excludes its upper bound, so the wait is a whole number of seconds
            // from 4 to 11.
            int delay = global::UnityEngine.Random.Range(4, 12);
            return this.Yield(1, new global::UnityEngine.WaitForSeconds((float) delay));
        }
    }
}
