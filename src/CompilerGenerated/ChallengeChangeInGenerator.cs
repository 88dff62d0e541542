/*
 * Binds a menu_Challenge_Change_In component and returns a new MenuSlideRoutine for it on each
 * GetEnumerator call. Separate enumerations never share progress, and the items they yield are
 * plain objects.
 */
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

namespace CompilerGenerated
{
    [global::System.Serializable]
    internal sealed class ChallengeChangeInGenerator : global::Boo.Lang.GenericGenerator<object>
    {
        internal menu_Challenge_Change_In Owner;

        public ChallengeChangeInGenerator(menu_Challenge_Change_In self_)
        {
            Owner = self_;
        }

        public override global::System.Collections.Generic.IEnumerator<object> GetEnumerator()
        {
            return new MenuSlideRoutine(Owner);
        }
    }
}
