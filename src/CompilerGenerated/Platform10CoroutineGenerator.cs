/*
 * Binds a PlatformTen and returns a new PlatformTenMoveCoroutineEnumerator on each GetEnumerator
 * call. Its items are typed as Coroutine handles, and repeated enumeration restarts the sequence
 * instead of resuming it.
 */
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

namespace CompilerGenerated
{
    [global::System.Serializable]
    internal sealed class Platform10CoroutineGenerator : global::Boo.Lang.GenericGenerator<global::UnityEngine.Coroutine>
    {
        internal PlatformTen Owner;

        public Platform10CoroutineGenerator(PlatformTen self_)
        {
            Owner = self_;
        }

        public override global::System.Collections.Generic.IEnumerator<global::UnityEngine.Coroutine> GetEnumerator()
        {
            return new PlatformTenMoveCoroutineEnumerator(Owner);
        }
    }
}
