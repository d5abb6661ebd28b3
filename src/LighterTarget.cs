/*
 * Marks an object a lighter can ignite, where Flame switches on its first child.
 */
using System;
using UnityEngine;
using MelonLoader;
using ModThatIsNotMod.MonoBehaviours;

namespace B_BombsMonobehaviours
{
    public class LighterTarget : MonoBehaviour
    {
        public LighterTarget(IntPtr intPtr) : base(intPtr) { }

        private Transform target;

        public void Awake()
        {
            // GetChild throws if the object has no children, so one must exist.
            target = transform.GetChild(0);
        }

        public void Flame()
        {
            target.gameObject.SetActive(true);
        }
    }
}
