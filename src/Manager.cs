/*
 * Declares the mod's embedded entry type, which adds no members.
 */
using UnityEngine;

using ModThatIsNotMod;

namespace B_BombsMonobehaviours
{
    public class Manager : EmbeddedMod
    {
    }
}
