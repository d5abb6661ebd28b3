/*
 * Tracks charges in a static list, where an object joins on enable and leaves on disable. Explode
 * sets a charge off by activating its child named ExplosionActivator.
 */
using System;
using UnityEngine;
using MelonLoader;
using System.Collections.Generic;
using ModThatIsNotMod.MonoBehaviours;

namespace B_BombsMonobehaviours
{
    public class C4Reference : MonoBehaviour
    {
        public C4Reference(IntPtr intPtr) : base(intPtr) { }

        private Transform _exploder;

        public void Awake()
        {
            CustomMonoBehaviourHandler.SetFieldValues(this);
            _exploder = transform.Find("ExplosionActivator");
        }

        public void OnEnable()
        {
            _Cache.Add(this);
        }

        public void OnDisable()
        {
            _Cache.Remove(this);
        }

        public void Explode()
        {
            // If Awake found no such child, the field is null and nothing happens.
            _exploder?.gameObject.SetActive(true);
        }

        public static List<C4Reference> _Cache = new List<C4Reference>();
    }
}
