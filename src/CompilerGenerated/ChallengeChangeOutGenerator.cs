/*
 * Binds a menu_Challenge_Change_Out component and returns a new ChallengeChangeOutRoutine for it
 * on each GetEnumerator call. Separate enumerations never share progress, and the items they yield
 * are plain objects.
 */
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

namespace CompilerGenerated
{
    [global::System.Serializable]
    internal sealed class ChallengeChangeOutGenerator : global::Boo.Lang.GenericGenerator<object>
    {
        internal menu_Challenge_Change_Out Owner;

        public ChallengeChangeOutGenerator(menu_Challenge_Change_Out self_)
        {
            Owner = self_;
        }

        public override global::System.Collections.Generic.IEnumerator<object> GetEnumerator()
        {
            return new ChallengeChangeOutRoutine(Owner);
        }
    }
}
