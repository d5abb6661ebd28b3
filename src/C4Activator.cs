/*
 * Sets off every registered C4 charge when the primary button of the object's grip is pressed.
 * Awake hooks that button event, which starts a coroutine that walks the shared C4Reference cache
 * one charge at a time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using MelonLoader;
using ModThatIsNotMod;

namespace B_BombsMonobehaviours
{
    public class C4Activator : MonoBehaviour
    {
        public C4Activator(IntPtr intPtr) : base(intPtr) { }

        public void Awake()
        {
            GetComponent<StressLevelZero.Interaction.GripEvents>().PrimaryButtonEventDown
                .AddListener(new Action(OnActivate));
        }

        public void OnActivate()
        {
            MelonCoroutines.Start(ExplodeReferences());
        }

        public IEnumerator ExplodeReferences()
        {
            // Copy the cache, because charges disabling during the waits would remove entries from
            // the live list mid-loop.
            List<C4Reference> refs = new List<C4Reference>(C4Reference._Cache);
            foreach (C4Reference c4 in refs)
            {
                try
                {
                    // A failing charge is ignored so the rest still fire.
                    c4.Explode();
                }
                catch
                {

                }
                // Charges fire 0.2 s apart, so with three charges the last goes off at 0.4 s.
                yield return new WaitForSeconds(0.2f);
            }
        }
    }
}
