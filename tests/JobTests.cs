using System.Drawing;
using System.Linq;
using UnityEngine;
using MelonLoader;
using PuppetMasta;
using StressLevelZero.Combat;
using StressLevelZero.Pool;
using Xunit;
using static B_BombsMonobehaviours.Program;

namespace B_BombsMonobehaviours.Tests
{
    // One class, so the tests that share the stand-ins' static state never run in parallel.
    public class JobTests
    {
        [Fact]
        public void DetonatorSetsOffEnabledChargesInTurn()
        {
            C4Reference first = Charge(), second = Charge(), disabled = Charge();
            disabled.gameObject.SetActive(false);
            // The childless C4Reference stays out of the array, since Fired would fail on it with
            // no child 0.
            Make("bare").AddComponent<C4Reference>();
            C4Reference[] charges = { first, second, disabled, Charge() };
            string fired = "";

            Detonator().PrimaryButtonEventDown.Invoke();
            // Seven readings, each taken before a 0.1 s step, so the groups stand for 0.0 to 0.6 s
            // after the button.
            for (int frame = 0; frame <= 6; frame++, MelonCoroutines.NextFrame(0.1f))
                fired += string.Concat(charges.Select(c => Fired(c) ? 1 : 0)) + " ";
            // Worked through: the first charge is on at 0.0 s, the second from 0.2 s, the fourth
            // only at 0.6 s, and the disabled one never.
            Assert.Equal("1000 1000 1100 1100 1100 1100 1101 ", fired);
        }

        [Fact]
        public void LighterLightsOnlyALighterTarget()
        {
            GameObject lighter = Make("Lighter").AddComponent<Lighter>().gameObject;
            Collider fuse = Fuse();
            GameObject flame = fuse.transform.GetChild(0).gameObject;

            // A collider without LighterTarget must leave the flame off.
            lighter.SendMessage("OnTriggerEnter", Make("Wall").AddComponent<Collider>());
            Assert.False(flame.activeSelf);
            lighter.SendMessage("OnTriggerEnter", fuse);
            Assert.True(flame.activeSelf);
        }

        [Fact]
        public void IdentityRotationUndoesATurn()
        {
            Transform upright = Make("Upright").AddComponent<IdentityRotation>().transform;
            upright.rotation = new Quaternion(0, 0.6f, 0, 0.8f);
            upright.gameObject.SendMessage("LateUpdate", null);
            Assert.Equal(Quaternion.identity, upright.rotation);
        }

        [Fact]
        public void MidasGildsWhatItTouchesSaveItsExceptions()
        {
            Collider crate = Crate("Crate"), limb = Crate("Limb"), nuke = Crate("Cluster Nuke"), trigger = Crate("Trigger");
            // The shadow-only mesh and the particle renderer are child materials that must stay
            // gray while the crate's own mesh turns gold.
            Material shadow = Paint<MeshRenderer>(Make("Shadow", crate.transform), "SLZ/ShadowOnly");
            Material sparks = Paint<ParticleSystemRenderer>(Make("Sparks", crate.transform));
            // A pooled creature's limb stands for the whole pooled object.
            Transform pooled = Make("Pooled").AddComponent<Poolee>().transform;
            BehaviourBaseNav creature = Make("Creature", pooled).AddComponent<BehaviourBaseNav>();
            Material head = Paint<MeshRenderer>(Make("Head", pooled));
            // The limb now sits under Creature under Pooled, so GetComponentInParent from the limb
            // finds the Poolee two levels up.
            limb.transform.SetParent(creature.transform);
            trigger.isTrigger = true;

            GameObject hand = MidasHand();
            foreach (Collider touched in new[] { crate, limb, nuke, trigger })
                hand.SendMessage("OnTriggerEnter", touched);
            Material gilded = crate.GetComponent<MeshRenderer>().material;
            Assert.Equal((Color.Gold, Color.Gray, Color.Gray), (gilded.color, shadow.color, sparks.color));
            Assert.Equal(ImpactProperties.Material.Wood, crate.GetComponent<ImpactProperties>().material);
            // The head is not under the limb but a sibling of the creature under Pooled, yet the
            // test expects it gold, with the pitch lowered from 1 to 0.6.
            Assert.Equal((Color.Gold, 0.6f), (head.color, creature.sfx.pitchMultiplier));
            Assert.All(new[] { nuke, trigger }, c => Assert.Equal(Color.Gray, c.GetComponent<MeshRenderer>().material.color));
        }
    }
}
