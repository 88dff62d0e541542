/*
 * Binds a Level7_Lever and returns a new GateLeverRaiseEnumerator for it on every GetEnumerator
 * call. Each enumeration therefore runs the raise sequence from its beginning.
 */
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

namespace CompilerGenerated
{
    [global::System.Serializable]
    internal sealed class LeverObjectGenerator : global::Boo.Lang.GenericGenerator<object>
    {
        internal Level7_Lever Owner;

        public LeverObjectGenerator(Level7_Lever self_)
        {
            Owner = self_;
        }

        public override global::System.Collections.Generic.IEnumerator<object> GetEnumerator()
        {
            return new GateLeverRaiseEnumerator(Owner);
        }
    }
}
