/*
 * Resets the object's world rotation to identity in LateUpdate every frame, so it stays unrotated
 * whatever its parent does.
 */
using System;
using UnityEngine;
using MelonLoader;
using ModThatIsNotMod.MonoBehaviours;

namespace B_BombsMonobehaviours
{
    public class IdentityRotation : MonoBehaviour
    {
        public IdentityRotation(IntPtr intPtr) : base(intPtr) { }

        public void LateUpdate()
        {
            transform.rotation = Quaternion.identity;
        }
    }
}
