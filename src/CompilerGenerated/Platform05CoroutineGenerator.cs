/*
 * Binds a Platform_05 and returns a new MovingPlatform05StartEnumerator on each GetEnumerator
 * call. Its items are typed as Coroutine handles, and every enumeration starts from the beginning.
 */
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

namespace CompilerGenerated
{
    [global::System.Serializable]
    internal sealed class Platform05CoroutineGenerator : global::Boo.Lang.GenericGenerator<global::UnityEngine.Coroutine>
    {
        internal Platform_05 Owner;

        public Platform05CoroutineGenerator(Platform_05 self_)
        {
            Owner = self_;
        }

        public override global::System.Collections.Generic.IEnumerator<global::UnityEngine.Coroutine> GetEnumerator()
        {
            return new MovingPlatform05StartEnumerator(Owner);
        }
    }
}
