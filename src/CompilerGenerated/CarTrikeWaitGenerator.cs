using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;

namespace CompilerGenerated
{
    /// <summary>
    /// Each GetEnumerator call returns a new BubbleScoreRoutine bound to Owner, so separate
    /// iterations never share coroutine state.
    /// </summary>
    [global::System.Serializable]
    internal sealed class CarTrikeWaitGenerator : global::Boo.Lang.GenericGenerator<global::UnityEngine.WaitForSeconds>
    {
        internal CarTrike Owner;

        public CarTrikeWaitGenerator(CarTrike self_)
        {
            Owner = self_;
        }

        public override global::System.Collections.Generic.IEnumerator<global::UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new BubbleScoreRoutine(Owner);
        }
    }
}
