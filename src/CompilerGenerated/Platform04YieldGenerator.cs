/*
 * Binds a MovingPlatform04 and returns a new MovingPlatform04LiftEnumerator on each GetEnumerator
 * call. Items are typed as YieldInstruction, the common base of Unity's wait objects, so any such
 * wait may be yielded.
 */
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

namespace CompilerGenerated
{
    [global::System.Serializable]
    internal sealed class Platform04YieldGenerator : global::Boo.Lang.GenericGenerator<global::UnityEngine.YieldInstruction>
    {
        internal MovingPlatform04 Owner;

        public Platform04YieldGenerator(MovingPlatform04 self_)
        {
            Owner = self_;
        }

        public override global::System.Collections.Generic.IEnumerator<global::UnityEngine.YieldInstruction> GetEnumerator()
        {
            return new MovingPlatform04LiftEnumerator(Owner);
        }
    }
}
