// Stand-in for the game's own StressLevelZero classes that the items use.
using UnityEngine;
using UnityEngine.Events;

namespace StressLevelZero.Interaction
{
    public class GripEvents : MonoBehaviour
    {
        public UnityEvent PrimaryButtonEventDown = new UnityEvent();
    }
}

namespace StressLevelZero.Pool
{
    public class Poolee : MonoBehaviour { }
}

namespace StressLevelZero.Rig
{
    public class RigManager : MonoBehaviour
    {
        public MonoBehaviour gameWorldSkeletonRig;
    }
}

namespace StressLevelZero.Combat
{
    public class ImpactProperties : MonoBehaviour
    {
        public enum Material { Concrete, Wood }

        public Material material;
    }
}
