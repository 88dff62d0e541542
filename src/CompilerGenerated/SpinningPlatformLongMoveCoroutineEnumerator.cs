/*
 * Starts the Platform_Spin_Long's "move_platform" coroutine by name and yields the returned
 * Coroutine, so a Unity coroutine running this one waits until that routine ends. The next
 * MoveNext sets state 2 and returns false, and every later call also returns false.
 */
namespace CompilerGenerated
{
    [global::System.Serializable]
    class SpinningPlatformLongMoveCoroutineEnumerator : Boo.Lang.GenericGeneratorEnumerator<global::UnityEngine.Coroutine>, global::System.Collections.IEnumerator
    {
        internal global::Platform_Spin_Long platform;
        
        public SpinningPlatformLongMoveCoroutineEnumerator(global::Platform_Spin_Long self_)
        {
            this.platform = self_;
        }
        
        public override bool MoveNext()
        {
            switch (this._state)
            {
                case 1:
                    this.Yield(2, null);
                    return false;
                case 2:
                    return false;
                default:
                    return this.Yield(1, this.platform.StartCoroutine("move_platform"));
            }
        }
    }
}
