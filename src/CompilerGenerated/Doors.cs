/*
 * Four small generators each bind one Doors component and create a new enumerator on every
 * GetEnumerator call. The pairing is: open gives DoorsFrontOpenEnumerator, close gives
 * DoorsBackCloseEnumerator, lock gives DoorsFrontCloseEnumerator, and unlock gives
 * DoorsBackOpenEnumerator. Choosing a generator selects the front or back sequence by this
 * mapping. None of them keeps any state beyond its owner.
 */
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

namespace CompilerGenerated
{
    [global::System.Serializable]
    internal sealed class DoorsOpenGenerator : global::Boo.Lang.GenericGenerator<object>
    {
        internal Doors Owner;

        public DoorsOpenGenerator(Doors self_)
        {
            Owner = self_;
        }

        /// <summary>
        /// Each call builds a new enumerator, so two loops over the same generator each run the
        /// full sequence.
        /// </summary>
        public override global::System.Collections.Generic.IEnumerator<object> GetEnumerator()
        {
            return new DoorsFrontOpenEnumerator(Owner);
        }
    }

    [global::System.Serializable]
    internal sealed class DoorsCloseGenerator : global::Boo.Lang.GenericGenerator<object>
    {
        internal Doors Owner;

        public DoorsCloseGenerator(Doors self_)
        {
            Owner = self_;
        }

        public override global::System.Collections.Generic.IEnumerator<object> GetEnumerator()
        {
            return new DoorsBackCloseEnumerator(Owner);
        }
    }

    [global::System.Serializable]
    internal sealed class DoorsLockGenerator : global::Boo.Lang.GenericGenerator<object>
    {
        internal Doors Owner;

        public DoorsLockGenerator(Doors self_)
        {
            Owner = self_;
        }

        /// <summary>
        /// Lock runs the front door's closing sequence.
        /// </summary>
        public override global::System.Collections.Generic.IEnumerator<object> GetEnumerator()
        {
            return new DoorsFrontCloseEnumerator(Owner);
        }
    }

    [global::System.Serializable]
    internal sealed class DoorsUnlockGenerator : global::Boo.Lang.GenericGenerator<object>
    {
        internal Doors Owner;

        public DoorsUnlockGenerator(Doors self_)
        {
            Owner = self_;
        }

        /// <summary>
        /// Unlock runs the back door's opening sequence.
        /// </summary>
        public override global::System.Collections.Generic.IEnumerator<object> GetEnumerator()
        {
            return new DoorsBackOpenEnumerator(Owner);
        }
    }
}
