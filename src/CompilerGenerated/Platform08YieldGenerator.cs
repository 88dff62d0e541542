/*
 * Binds a Platform_08 and returns a new MovingPlatform08LiftEnumerator on each GetEnumerator call.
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
    internal sealed class Platform08YieldGenerator : global::Boo.Lang.GenericGenerator<global::UnityEngine.YieldInstruction>
    {
        internal Platform_08 Owner;

        public Platform08YieldGenerator(Platform_08 self_)
        {
            Owner = self_;
        }

        public override global::System.Collections.Generic.IEnumerator<global::UnityEngine.YieldInstruction> GetEnumerator()
        {
            return new MovingPlatform08LiftEnumerator(Owner);
        }
    }
}
