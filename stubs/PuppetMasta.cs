// Stand-in for the game's PuppetMasta creature behaviour.
namespace PuppetMasta
{
    public class BehaviourBaseNav : UnityEngine.MonoBehaviour
    {
        public Voice sfx = new Voice();

        public class Voice
        {
            public float pitchMultiplier = 1f;
        }
    }
}
