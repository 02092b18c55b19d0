// Stand-in for the Cinema Director cutscene asset: a cutscene that plays for its duration in game
// time, and the trigger that starts it.
using UnityEngine;

namespace CinemaDirector
{
    public class Cutscene : MonoBehaviour
    {
        public float Duration = 30f;
        public float RunningTime { get; private set; }
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; RunningTime = 0f; }
        public void Pause() { isPlaying = false; }
        public void Stop() { isPlaying = false; RunningTime = 0f; }
        void Update()
        {
            if (!isPlaying) return;
            RunningTime += Time.deltaTime;
            if (RunningTime >= Duration) Stop();
        }
    }

    public enum StartMethod { OnStart, OnTrigger, None }

    public class CutsceneTrigger : MonoBehaviour
    {
        public Cutscene Cutscene;
        public StartMethod StartMethod = StartMethod.OnStart;
        void Start() { if (StartMethod == StartMethod.OnStart && Cutscene != null) Cutscene.Play(); }
    }
}
