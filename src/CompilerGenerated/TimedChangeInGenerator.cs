/*
 * Binds a menu_Timed_Change_In component and returns a new TimedChangeInRoutine for it on each
 * enumeration. Its items are plain objects, and no progress is shared between enumerations.
 */
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

namespace CompilerGenerated
{
    [global::System.Serializable]
    internal sealed class TimedChangeInGenerator : global::Boo.Lang.GenericGenerator<object>
    {
        internal menu_Timed_Change_In Owner;

        public TimedChangeInGenerator(menu_Timed_Change_In self_)
        {
            Owner = self_;
        }

        public override global::System.Collections.Generic.IEnumerator<object> GetEnumerator()
        {
            return new TimedChangeInRoutine(Owner);
        }
    }
}
