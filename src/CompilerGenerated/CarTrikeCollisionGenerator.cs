/*
 * Stores the collider from a hit along with the CarTrike that received it. It hands both to a new
 * CollectibleHitEnumerator on every GetEnumerator call, so each enumeration runs the hit handling
 * from its start.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;

namespace CompilerGenerated
{
    [global::System.Serializable]
    internal sealed class CarTrikeCollisionGenerator : global::Boo.Lang.GenericGenerator<global::UnityEngine.WaitForSeconds>
    {
        internal global::UnityEngine.Collider Collision;
        internal CarTrike Owner;

        public CarTrikeCollisionGenerator(global::UnityEngine.Collider collision, CarTrike self_)
        {
            Collision = collision;
            Owner = self_;
        }

        public override global::System.Collections.Generic.IEnumerator<global::UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new CollectibleHitEnumerator(Collision, Owner);
        }
    }
}
