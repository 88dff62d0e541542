/*
 * Starts the Platform_09_1's "move_platform" coroutine by name on the first MoveNext and yields
 * the returned Coroutine, so a Unity coroutine running this one waits until that routine ends. The
 * next call sets state 2 and returns false, and later calls also return false.
 */
namespace CompilerGenerated
{
    [global::System.Serializable]
    class PlatformOneMoveCoroutineEnumerator : Boo.Lang.GenericGeneratorEnumerator<global::UnityEngine.Coroutine>, global::System.Collections.IEnumerator
    {
        internal global::Platform_09_1 platform;
        
        public PlatformOneMoveCoroutineEnumerator(global::Platform_09_1 self_)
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
