/*
 * Binds a Platform_06 and returns a new MovingPlatform06LiftEnumerator on each GetEnumerator call.
 * Items are typed as YieldInstruction, the common base of Unity's wait objects, so any such wait
 * may be yielded.
 */
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

namespace CompilerGenerated
{
    [global::System.Serializable]
    internal sealed class Platform06YieldGenerator : global::Boo.Lang.GenericGenerator<global::UnityEngine.YieldInstruction>
    {
        internal Platform_06 Owner;

        public Platform06YieldGenerator(Platform_06 self_)
        {
            Owner = self_;
        }

        public override global::System.Collections.Generic.IEnumerator<global::UnityEngine.YieldInstruction> GetEnumerator()
        {
            return new MovingPlatform06LiftEnumerator(Owner);
        }
    }
}
