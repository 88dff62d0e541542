/*
 * Binds a LoadWebsiteLogin component and passes it to a new VersionCheckEnumerator on every
 * enumeration. The items are typed as WWW requests, and each enumeration starts its own separate
 * run.
 */
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

namespace CompilerGenerated
{
    [global::System.Serializable]
    internal sealed class LoadWebsiteLoginWwwGenerator : global::Boo.Lang.GenericGenerator<global::UnityEngine.WWW>
    {
        internal LoadWebsiteLogin Owner;

        public LoadWebsiteLoginWwwGenerator(LoadWebsiteLogin self_)
        {
            Owner = self_;
        }

        public override global::System.Collections.Generic.IEnumerator<global::UnityEngine.WWW> GetEnumerator()
        {
            return new VersionCheckEnumerator(Owner);
        }
    }
}
