/*
 * Binds a Platform_08 and returns a new MovingPlatform08StartEnumerator on each GetEnumerator
 * call. Its items are typed as Coroutine handles, and every enumeration starts from the beginning.
 */
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

namespace CompilerGenerated
{
    [global::System.Serializable]
    internal sealed class Platform08CoroutineGenerator : global::Boo.Lang.GenericGenerator<global::UnityEngine.Coroutine>
    {
        internal Platform_08 Owner;

        public Platform08CoroutineGenerator(Platform_08 self_)
        {
            Owner = self_;
        }

        public override global::System.Collections.Generic.IEnumerator<global::UnityEngine.Coroutine> GetEnumerator()
        {
            return new MovingPlatform08StartEnumerator(Owner);
        }
    }
}
