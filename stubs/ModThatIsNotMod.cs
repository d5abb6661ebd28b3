// Stand-in for ModThatIsNotMod, the framework that loads the mod.
namespace ModThatIsNotMod
{
    public class EmbeddedMod { }
}

namespace ModThatIsNotMod.MonoBehaviours
{
    public static class CustomMonoBehaviourHandler
    {
        // No asset bundle is loaded here, so no saved field values wait: the behaviour stays as it is.
        public static void SetFieldValues(UnityEngine.MonoBehaviour behaviour) { }
    }
}
