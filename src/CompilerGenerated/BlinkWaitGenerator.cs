/*
 * Holds a time value and a Blink owner, and builds a new BlinkRoutine from both on every
 * GetEnumerator call. Each enumeration therefore starts the sequence over, and the generator keeps
 * no progress of its own.
 */
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

namespace CompilerGenerated
{
    [global::System.Serializable]
    internal sealed class BlinkWaitGenerator : global::Boo.Lang.GenericGenerator<global::UnityEngine.WaitForSeconds>
    {
        internal object Time;
        internal Blink Owner;

        public BlinkWaitGenerator(object t, Blink self_)
        {
            Time = t;
            Owner = self_;
        }

        public override global::System.Collections.Generic.IEnumerator<global::UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new BlinkRoutine(Time, Owner);
        }
    }
}
