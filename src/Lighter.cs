/*
 * Lights a target on contact by calling Flame on any LighterTarget attached to a collider that
 * enters this trigger.
 */
using System;
using UnityEngine;
using MelonLoader;
using ModThatIsNotMod.MonoBehaviours;

namespace B_BombsMonobehaviours
{
    public class Lighter : MonoBehaviour
    {
        public Lighter(IntPtr intPtr) : base(intPtr) { }

        public void OnTriggerEnter(Collider collider)
        {
            // Only the collider's own object is searched, not its parents.
            LighterTarget target = collider.GetComponent<LighterTarget>();
            if (target)
            {
                target.Flame();
            }
        }
    }
}
