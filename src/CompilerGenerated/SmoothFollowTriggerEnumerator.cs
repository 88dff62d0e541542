/*
 * Waits 2 seconds, then sets isTrigger to false on the SmoothFollow object's collider and ends.
 * The first call yields WaitForSeconds(2), the second makes the change and sets state 2, and later
 * calls return false. The property is set by name through Boo's RuntimeServices.SetProperty, so it
 * is looked up at run time.
 */
namespace CompilerGenerated
{
    [global::System.Serializable]
    class SmoothFollowTriggerEnumerator : Boo.Lang.GenericGeneratorEnumerator<global::UnityEngine.WaitForSeconds>, global::System.Collections.IEnumerator
    {
        internal global::SmoothFollow follow;
        
        public SmoothFollowTriggerEnumerator(global::SmoothFollow self_)
        {
            this.follow = self_;
        }
        
        public override bool MoveNext()
        {
            switch (this._state)
            {
                case 1:
                    global::Boo.Lang.Runtime.RuntimeServices.SetProperty(this.follow.collider, "isTrigger", false);
                    this.Yield(2, null);
                    return false;
                case 2:
                    return false;
                default:
                    return this.Yield(1, new global::UnityEngine.WaitForSeconds(2f));
            }
        }
    }
}
