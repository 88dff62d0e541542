/*
 * Binds a MovingPlatform04 and returns a new MovingPlatform04StartEnumerator on each GetEnumerator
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
    internal sealed class Platform04CoroutineGenerator : global::Boo.Lang.GenericGenerator<global::UnityEngine.Coroutine>
    {
        internal MovingPlatform04 Owner;

        public Platform04CoroutineGenerator(MovingPlatform04 self_)
        {
            Owner = self_;
        }

        public override global::System.Collections.Generic.IEnumerator<global::UnityEngine.Coroutine> GetEnumerator()
        {
            return new MovingPlatform04StartEnumerator(Owner);
        }
    }
}
