/*
 * Binds a Platform_09_3 and returns a new PlatformThreeRiseEnumerator on each GetEnumerator call.
 * Items are typed as WaitForFixedUpdate, so each yielded step is a wait for the next physics
 * update.
 */
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

namespace CompilerGenerated
{
    [global::System.Serializable]
    internal sealed class Platform09Part3FixedUpdateGenerator : global::Boo.Lang.GenericGenerator<global::UnityEngine.WaitForFixedUpdate>
    {
        internal Platform_09_3 Owner;

        public Platform09Part3FixedUpdateGenerator(Platform_09_3 self_)
        {
            Owner = self_;
        }

        public override global::System.Collections.Generic.IEnumerator<global::UnityEngine.WaitForFixedUpdate> GetEnumerator()
        {
            return new PlatformThreeRiseEnumerator(Owner);
        }
    }
}
