/*
 * Binds a Platform_Spin_Long and returns a new SpinningPlatformLongMoveCoroutineEnumerator on each
 * GetEnumerator call. Its items are typed as Coroutine handles, and repeated enumeration restarts
 * the sequence instead of resuming it.
 */
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

namespace CompilerGenerated
{
    [global::System.Serializable]
    internal sealed class PlatformSpinLongCoroutineGenerator : global::Boo.Lang.GenericGenerator<global::UnityEngine.Coroutine>
    {
        internal Platform_Spin_Long Owner;

        public PlatformSpinLongCoroutineGenerator(Platform_Spin_Long self_)
        {
            Owner = self_;
        }

        public override global::System.Collections.Generic.IEnumerator<global::UnityEngine.Coroutine> GetEnumerator()
        {
            return new SpinningPlatformLongMoveCoroutineEnumerator(Owner);
        }
    }
}
