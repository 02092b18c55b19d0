// Stand-in for the Unity engine: Animator. No state machine is run;
// the parameters are kept and read back, Play sets the current state, whose normalized time runs
// with game time over stateLength seconds.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        internal string stateName;
        public float normalizedTime { get; internal set; }
        public float length { get; internal set; }
        public bool IsName(string name) { return stateName == name || (stateName != null && stateName.EndsWith("." + name)); }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        string state = "";
        float stateStart;
        public float speed = 1f;
        /// <summary>Seconds one played state takes to reach normalized time 1.</summary>
        public float stateLength = 1f;

        public void SetBool(string name, bool value) { parameters[name] = value; }
        public bool GetBool(string name) { return parameters.TryGetValue(name, out object v) && v is bool b && b; }
        public void SetInteger(string name, int value) { parameters[name] = value; }
        public int GetInteger(string name) { return parameters.TryGetValue(name, out object v) && v is int i ? i : 0; }
        public void SetTrigger(string name) { parameters[name] = true; }
        /// <summary>Whether the trigger is set and not yet reset.</summary>
        public bool GetTrigger(string name) { return GetBool(name); }

        public void Play(string stateName) { Play(stateName, -1, 0f); }
        public void Play(string stateName, int layer, float normalizedTime)
        {
            state = stateName;
            stateStart = Time.time - normalizedTime * stateLength;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            float t = stateLength <= 0f ? 1f : (Time.time - stateStart) * speed / stateLength;
            return new AnimatorStateInfo { stateName = state, normalizedTime = t, length = stateLength };
        }
    }
}
