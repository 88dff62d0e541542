/*
 * Binds a Platform_06 and returns a new MovingPlatform06StartEnumerator on each GetEnumerator
 * call. Its items are typed as Coroutine handles, and every enumeration starts from the beginning.
 */
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

namespace CompilerGenerated
{
    [global::System.Serializable]
    internal sealed class Platform06CoroutineGenerator : global::Boo.Lang.GenericGenerator<global::UnityEngine.Coroutine>
    {
        internal Platform_06 Owner;

        public Platform06CoroutineGenerator(Platform_06 self_)
        {
            Owner = self_;
        }

        public override global::System.Collections.Generic.IEnumerator<global::UnityEngine.Coroutine> GetEnumerator()
        {
            return new MovingPlatform06StartEnumerator(Owner);
        }
    }
}
