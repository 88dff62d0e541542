/*
 * Binds a SmoothFollow component and returns a new SmoothFollowTriggerEnumerator on each
 * GetEnumerator call. Items are typed as WaitForSeconds, and repeated enumeration restarts the
 * sequence instead of resuming it.
 */
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

namespace CompilerGenerated
{
    [global::System.Serializable]
    internal sealed class SmoothFollowWaitGenerator : global::Boo.Lang.GenericGenerator<global::UnityEngine.WaitForSeconds>
    {
        internal SmoothFollow Owner;

        public SmoothFollowWaitGenerator(SmoothFollow self_)
        {
            Owner = self_;
        }

        public override global::System.Collections.Generic.IEnumerator<global::UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new SmoothFollowTriggerEnumerator(Owner);
        }
    }
}
