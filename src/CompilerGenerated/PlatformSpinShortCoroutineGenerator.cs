/*
 * Binds a Platform_Spin_Short and returns a new SpinningPlatformShortMoveCoroutineEnumerator on
 * each GetEnumerator call. Its items are typed as Coroutine handles, and repeated enumeration
 * restarts the sequence instead of resuming it.
 */
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

namespace CompilerGenerated
{
    [global::System.Serializable]
    internal sealed class PlatformSpinShortCoroutineGenerator : global::Boo.Lang.GenericGenerator<global::UnityEngine.Coroutine>
    {
        internal Platform_Spin_Short Owner;

        public PlatformSpinShortCoroutineGenerator(Platform_Spin_Short self_)
        {
            Owner = self_;
        }

        public override global::System.Collections.Generic.IEnumerator<global::UnityEngine.Coroutine> GetEnumerator()
        {
            return new SpinningPlatformShortMoveCoroutineEnumerator(Owner);
        }
    }
}
