/*
 * Binds a Platform_09_1 and returns a new PlatformOneMoveCoroutineEnumerator on each GetEnumerator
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
    internal sealed class Platform09Part1CoroutineGenerator : global::Boo.Lang.GenericGenerator<global::UnityEngine.Coroutine>
    {
        internal Platform_09_1 Owner;

        public Platform09Part1CoroutineGenerator(Platform_09_1 self_)
        {
            Owner = self_;
        }

        public override global::System.Collections.Generic.IEnumerator<global::UnityEngine.Coroutine> GetEnumerator()
        {
            return new PlatformOneMoveCoroutineEnumerator(Owner);
        }
    }
}
