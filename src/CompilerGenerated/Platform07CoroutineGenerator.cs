/*
 * Binds a Platform_07 and returns a new MovingPlatform07StartEnumerator on each GetEnumerator
 * call. Its items are typed as Coroutine handles, and every enumeration starts from the beginning.
 */
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

namespace CompilerGenerated
{
    [global::System.Serializable]
    internal sealed class Platform07CoroutineGenerator : global::Boo.Lang.GenericGenerator<global::UnityEngine.Coroutine>
    {
        internal Platform_07 Owner;

        public Platform07CoroutineGenerator(Platform_07 self_)
        {
            Owner = self_;
        }

        public override global::System.Collections.Generic.IEnumerator<global::UnityEngine.Coroutine> GetEnumerator()
        {
            return new MovingPlatform07StartEnumerator(Owner);
        }
    }
}
