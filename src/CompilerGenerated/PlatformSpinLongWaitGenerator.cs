/*
 * Binds a Platform_Spin_Long and returns a new SpinningPlatformLongAnimationEnumerator on each
 * GetEnumerator call. Items are typed as WaitForSeconds, so each yielded step is a timed wait in
 * seconds.
 */
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

namespace CompilerGenerated
{
    [global::System.Serializable]
    internal sealed class PlatformSpinLongWaitGenerator : global::Boo.Lang.GenericGenerator<global::UnityEngine.WaitForSeconds>
    {
        internal Platform_Spin_Long Owner;

        public PlatformSpinLongWaitGenerator(Platform_Spin_Long self_)
        {
            Owner = self_;
        }

        public override global::System.Collections.Generic.IEnumerator<global::UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new SpinningPlatformLongAnimationEnumerator(Owner);
        }
    }
}
