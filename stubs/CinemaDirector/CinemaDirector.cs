// Stand-in for the Cinema Director cutscene asset: a cutscene that plays for its duration in game
// time, the events on its timeline (a method called by name on an object at its fire time, as the
// send-message and call-method events do), and the trigger that starts it.
using System.Collections.Generic;
using UnityEngine;

namespace CinemaDirector
{
    public class Cutscene : MonoBehaviour
    {
        public float Duration = 30f;
        public float RunningTime { get; private set; }
        public bool isPlaying { get; private set; }
        /// <summary>The timeline's events, set up by the host as the cutscene asset holds them.</summary>
        public readonly List<CutsceneEvent> Events = new List<CutsceneEvent>();
        public void Play() { isPlaying = true; RunningTime = 0f; foreach (CutsceneEvent e in Events) e.fired = false; }
        public void Stop() { isPlaying = false; RunningTime = 0f; }
        void Update()
        {
            if (!isPlaying) return;
            RunningTime += Time.deltaTime;
            foreach (CutsceneEvent e in Events.ToArray())
            {
                if (!isPlaying) return;
                if (e.fired || e.Firetime > RunningTime) continue;
                e.fired = true;
                e.Target.SendMessage(e.Method);
            }
            if (isPlaying && RunningTime >= Duration) Stop();
        }
    }

    /// <summary>At Firetime seconds into the cutscene, Method is called on Target's behaviours.</summary>
    public class CutsceneEvent
    {
        public float Firetime;
        public GameObject Target;
        public string Method;
        internal bool fired;
    }

    public class CutsceneTrigger : MonoBehaviour
    {
        public Cutscene Cutscene;
        void Start() { if (Cutscene != null) Cutscene.Play(); }
    }
}
