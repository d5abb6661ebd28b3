using System;
using System.Drawing;
using System.Linq;
using UnityEngine;
using MelonLoader;
using ModThatIsNotMod;
using StressLevelZero.Combat;
using StressLevelZero.Interaction;

namespace B_BombsMonobehaviours
{
    // Plays the host's part: creates the mod, then spawns and drives its items.
    public static class Program
    {
        public static void Main()
        {
            // Each type in Manager's assembly that derives from EmbeddedMod is created with its
            // parameterless constructor, and the build info is printed once per such type.
            foreach (Type mod in typeof(Manager).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(EmbeddedMod))))
            {
                Activator.CreateInstance(mod);
                Console.WriteLine($"{BuildInfo.Name} v{BuildInfo.Version} by {BuildInfo.Author}");
            }

            C4Reference[] charges = { Charge(), Charge(), Charge() };
            Detonator().PrimaryButtonEventDown.Invoke();
            // With Time.time starting at zero, seven lines are printed, at 0.0 to 0.6 s; the
            // seventh 0.1 s step brings time to about 0.7 and ends the loop.
            for (; Time.time < 0.65f; MelonCoroutines.NextFrame(0.1f))
                Console.WriteLine($"{Time.time:0.0} s, charges gone off: {string.Join(" ", charges.Select(Fired))}");

            Collider fuse = Fuse();
            GameObject lighter = Make("Lighter").AddComponent<Lighter>().gameObject;
            foreach (Collider touched in new[] { Make("Wall").AddComponent<Collider>(), fuse })
            {
                lighter.SendMessage("OnTriggerEnter", touched);
                Console.WriteLine($"Lighter touches {touched.name}, lit: {fuse.transform.GetChild(0).gameObject.activeSelf}");
            }

            Transform upright = Make("Upright").AddComponent<IdentityRotation>().transform;
            upright.rotation = new Quaternion(0, 0.6f, 0, 0.8f);
            upright.gameObject.SendMessage("LateUpdate", null);
            Console.WriteLine($"Turned, after LateUpdate: {upright.rotation}");

            Collider crate = Crate("Crate");
            string Look() => $"{crate.GetComponent<MeshRenderer>().material.color}, {crate.GetComponent<ImpactProperties>().material}";
            Console.WriteLine("Crate: " + Look());
            MidasHand().SendMessage("OnTriggerEnter", crate);
            Console.WriteLine("Midas-touched crate: " + Look());
        }

        public static GameObject Make(string name, Transform parent = null)
        {
            GameObject gameObject = new GameObject(name);
            gameObject.transform.SetParent(parent);
            return gameObject;
        }

        // The child comes first, as a prefab's Awake sees it.
        public static T Item<T>(string name, string child) where T : Component
        {
            GameObject item = Make(name);
            // The child is switched off before the item's component is added, so Fired and the lit
            // check start from false.
            Make(child, item.transform).SetActive(false);
            return item.AddComponent<T>();
        }

        public static C4Reference Charge() => Item<C4Reference>("C4", "ExplosionActivator");

        public static Collider Fuse() => Item<LighterTarget>("Fuse", "Flame").gameObject.AddComponent<Collider>();

        public static bool Fired(C4Reference charge) => charge.transform.GetChild(0).gameObject.activeSelf;

        public static GripEvents Detonator() =>
            Make("Detonator").AddComponent<GripEvents>().gameObject.AddComponent<C4Activator>().GetComponent<GripEvents>();

        public static GameObject MidasHand()
        {
            GameObject hand = Make("Midas Hand");
            // The gold material sits on a child named MatReference, made before MidasTrigger is
            // added and so present for its Awake.
            Paint<MeshRenderer>(Make("MatReference", hand.transform)).color = Color.Gold;
            hand.AddComponent<MidasTrigger>();
            return hand;
        }

        public static Collider Crate(string name)
        {
            GameObject crate = Make(name);
            crate.AddComponent<Rigidbody>();
            crate.AddComponent<ImpactProperties>();
            Paint<MeshRenderer>(crate);
            return crate.AddComponent<Collider>();
        }

        public static Material Paint<T>(GameObject gameObject, string shader = "Standard") where T : Renderer
        {
            // One gray material per renderer; the same instance is returned so callers can recolor
            // or inspect it later.
            Material material = new Material { color = Color.Gray, shader = new Shader { name = shader } };
            gameObject.AddComponent<T>().materials = new[] { material };
            return material;
        }
    }
}
