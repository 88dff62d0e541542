/*
 * Binds an instructionsGUI component and returns a new NewsFetchEnumerator for it on each
 * enumeration. The items are typed as WWW requests, so each step hands back a web request object.
 */
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

namespace CompilerGenerated
{
    [global::System.Serializable]
    internal sealed class InstructionsWwwGenerator : global::Boo.Lang.GenericGenerator<global::UnityEngine.WWW>
    {
        internal instructionsGUI Owner;

        public InstructionsWwwGenerator(instructionsGUI self_)
        {
            Owner = self_;
        }

        public override global::System.Collections.Generic.IEnumerator<global::UnityEngine.WWW> GetEnumerator()
        {
            return new NewsFetchEnumerator(Owner);
        }
    }
}
