/*
 * Turns objects that enter this trigger to gold. A solid collider is first resolved to a root: a
 * pooled object, the player's rig or its rigidbody's object. Every impact property under that root
 * is set to wood, and the reference material's properties are copied onto each renderer material
 * that is not blacklisted.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using MelonLoader;
using ModThatIsNotMod.MonoBehaviours;

namespace B_BombsMonobehaviours
{
    public class MidasTrigger : MonoBehaviour
    {
        public MidasTrigger(IntPtr intPtr) : base(intPtr) { }

        public Material mat_Gold;

        /// <summary>
        /// Materials using these shaders are left unchanged.
        /// </summary>
        public static List<string> Blacklist = new List<string>() { "SLZ/ShadowOnly", "SLZ/SmokePoof", "SLZ/AdditiveHDR", "SLZ/WhiteDimension" };

        public void Awake()
        {
            // The public field is overwritten here, so a child named MatReference with a
            // MeshRenderer must exist.
            mat_Gold = transform.Find("MatReference").GetComponent<MeshRenderer>().material;
        }

        public void OnTriggerEnter(Collider other)
        {
            // Trigger colliders are ignored, so only solid objects are converted.
            if (other.isTrigger) return;

            Transform root = other.transform;

            // A pooled parent is treated as the whole object, and its nav behaviour, if any, has
            // its sound pitch lowered to 0.6.
            if (GetComponentInParentOut(root, out StressLevelZero.Pool.Poolee poolee))
            {
                root = poolee.transform;
                PuppetMasta.BehaviourBaseNav behaviour = root.GetComponentInChildren<PuppetMasta.BehaviourBaseNav>();
                if (behaviour)
                {
                    behaviour.sfx.pitchMultiplier = 0.6f;
                }
            }
            else
            {
                // Otherwise the rig's skeleton is used, then the attached rigidbody's object, and
                // the collider's own transform stays as the root if neither exists.
                if (GetComponentInParentOut(root, out StressLevelZero.Rig.RigManager manager))
                    root = manager.gameWorldSkeletonRig.transform;
                else if (other.attachedRigidbody)
                    root = other.attachedRigidbody.transform;
            }

            // Roots whose name contains Cluster Nuke are never converted.
            if (root.name.Contains("Cluster Nuke")) return;

            foreach (var properties in root.GetComponentsInChildren<StressLevelZero.Combat.ImpactProperties>())
                properties.material = StressLevelZero.Combat.ImpactProperties.Material.Wood;

            foreach (var mesh in root.GetComponentsInChildren<Renderer>())
            {
                // Particle and line renderers are skipped.
                if (mesh.TryCast<ParticleSystemRenderer>() || mesh.TryCast<LineRenderer>())
                    continue;

                // An error on one renderer is ignored so the remaining renderers are still
                // processed.
                try
                {
                    foreach (var mat in mesh.materials)
                    {
                        if (mat == null || Blacklist.Contains(mat.shader.name))
                            continue;

                        mat.CopyPropertiesFromMaterial(mat_Gold);
                    }
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Reports whether root or an ancestor has a T, and passes that component out.
        /// </summary>
        public bool GetComponentInParentOut<T>(Transform root, out T component) where T : UnityEngine.Component
        {
            component = root.GetComponentInParent<T>();
            return component != null;
        }
    }
}
