/*
 * Binds a PlatformTen and returns a new PlatformTenCycleEnumerator on each GetEnumerator call.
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
    internal sealed class Platform10YieldGenerator : global::Boo.Lang.GenericGenerator<global::UnityEngine.YieldInstruction>
    {
        internal PlatformTen Owner;

        public Platform10YieldGenerator(PlatformTen self_)
        {
            Owner = self_;
        }

        public override global::System.Collections.Generic.IEnumerator<global::UnityEngine.YieldInstruction> GetEnumerator()
        {
            return new PlatformTenCycleEnumerator(Owner);
        }
    }
}
