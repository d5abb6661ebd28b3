// Stand-in for MelonLoader's coroutines.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace MelonLoader
{
    public static class MelonCoroutines
    {
        private static readonly Dictionary<IEnumerator, float> resumeAt = new Dictionary<IEnumerator, float>();

        public static void Start(IEnumerator routine)
        {
            if (routine.MoveNext())
                resumeAt[routine] = Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0);
        }

        // One frame of game time: resumes the routines whose wait is over.
        public static void NextFrame(float deltaTime)
        {
            // Only this call moves time; in MelonLoader the game's own frames resume coroutines.
            Time.time += deltaTime;
            foreach (IEnumerator routine in resumeAt.Keys.Where(r => resumeAt[r] <= Time.time).ToList())
            {
                resumeAt.Remove(routine);
                Start(routine);
            }
        }
    }
}
