// Stand-in for the Unity engine, with Unhollower's TryCast.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public T TryCast<T>() where T : Object => this as T;

        /// <summary>
        /// Only a null check here; Unity's bool also gives false for a destroyed object.
        /// </summary>
        public static implicit operator bool(Object o) => o != null;
    }

    public class GameObject : Object
    {
        public readonly List<Component> components = new List<Component>();
        public readonly Transform transform;
        public bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component
        {
            T component = (T)(typeof(T).GetConstructor(new[] { typeof(IntPtr) })?.Invoke(new object[] { IntPtr.Zero })
                ?? Activator.CreateInstance<T>());
            component.gameObject = this;
            components.Add(component);
            // Only this object's own flag counts here, while Unity runs Awake and OnEnable only if
            // the object is active in the hierarchy.
            if (activeSelf)
            {
                Call(component, "Awake", null);
                Call(component, "OnEnable", null);
            }
            return component;
        }

        /// <summary>
        /// Sends the message even when the state is unchanged, and skips children and a pending
        /// Awake, all of which Unity handles.
        /// </summary>
        public void SetActive(bool value) => SendMessage((activeSelf = value) ? "OnEnable" : "OnDisable", null);

        public void SendMessage(string methodName, object value) => components.ToList().ForEach(c => Call(c, methodName, value));

        private static void Call(Component component, string methodName, object value) =>
            component.GetType().GetMethod(methodName)?.Invoke(component, value == null ? null : new[] { value });
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();

        public T GetComponentInParent<T>() =>
            GetComponent<T>() is T found ? found : transform.parent ? transform.parent.GetComponentInParent<T>() : default;

        public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();

        public T[] GetComponentsInChildren<T>() =>
            gameObject.components.OfType<T>().Concat(transform.children.SelectMany(c => c.GetComponentsInChildren<T>())).ToArray();
    }

    public class MonoBehaviour : Component
    {
        public MonoBehaviour() { }

        public MonoBehaviour(IntPtr pointer) { }
    }

    public class Transform : Component
    {
        public readonly List<Transform> children = new List<Transform>();
        public Quaternion rotation = Quaternion.identity;
        public Transform parent { get; private set; }

        public void SetParent(Transform value)
        {
            parent?.children.Remove(this);
            (parent = value)?.children.Add(this);
        }

        public Transform Find(string name) => children.FirstOrDefault(c => c.name == name);

        public Transform GetChild(int index) => children[index];
    }

    public record struct Quaternion(float x, float y, float z, float w)
    {
        public static Quaternion identity => new Quaternion(0, 0, 0, 1);
    }

    public class Collider : Component
    {
        public bool isTrigger;

        public Rigidbody attachedRigidbody => GetComponentInParent<Rigidbody>();
    }

    public class Rigidbody : Component { }

    public class Renderer : Component
    {
        public Material[] materials;

        public Material material => materials[0];
    }

    public class MeshRenderer : Renderer { }

    public class ParticleSystemRenderer : Renderer { }

    public class LineRenderer : Renderer { }

    public class Shader : Object { }

    public class Material : Object
    {
        public Shader shader;
        public System.Drawing.Color color;

        public void CopyPropertiesFromMaterial(Material other) => color = other.color;
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Time
    {
        public static float time;
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        private readonly List<Action> listeners = new List<Action>();

        public void AddListener(Action call) => listeners.Add(call);

        public void Invoke() => listeners.ForEach(listener => listener());
    }
}
