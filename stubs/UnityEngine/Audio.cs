// Stand-in for the Unity engine: audio. No sound is made; an AudioSource plays its clip for the
// clip's length (unless it loops) in real time, so isPlaying and the one-shots can be read
// back. AudioMixer keeps its exposed floats; a snapshot's TransitionTo makes it the current one.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length { get; private set; }
        public int frequency { get; private set; } = 44100;
        public int samples { get; private set; }
        public int channels { get; private set; } = 2;

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency, length = (float)lengthSamples / frequency };
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        float vol = 1f;
        /// <summary>Kept within 0 to 1, as Unity keeps it.</summary>
        public float volume { get { return vol; } set { vol = Mathf.Clamp01(value); } }
        public float pitch = 1f;
        public bool loop, playOnAwake = true, ignoreListenerPause;
        AudioClip playingClip;
        float startedAt;
        readonly List<(AudioClip clip, float end)> oneShots = new List<(AudioClip, float)>();
        /// <summary>Every clip this source has started, by Play or PlayOneShot, oldest first.</summary>
        public readonly List<AudioClip> played = new List<AudioClip>();

        static float Now { get { return Time.realtimeSinceStartup; } }
        float Length(AudioClip c) { return c == null ? 0f : c.length / (pitch == 0f ? 1f : System.Math.Abs(pitch)); }

        public bool isPlaying
        {
            get
            {
                if (!isActiveAndEnabled || AudioListener.pause && !ignoreListenerPause) return false;
                bool main = playingClip != null && (loop || Now - startedAt < Length(playingClip));
                return main || oneShots.Any(o => o.end > Now);
            }
        }

        public void Play()
        {
            if (clip == null || !isActiveAndEnabled) return;
            playingClip = clip; startedAt = Now;
            played.Add(clip);
        }
        public void Stop() { playingClip = null; oneShots.Clear(); }
        /// <summary>
        /// volumeScale is ignored, since no sound is made; Unity scales the one-shot's volume by
        /// it.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            if (clip == null || !isActiveAndEnabled) return;
            oneShots.Add((clip, Now + Length(clip)));
            played.Add(clip);
        }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { PlayClipAtPoint(clip, position, 1f); }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
        {
            if (clip == null) return;
            var go = new GameObject("One shot audio");
            go.transform.position = position;
            var source = go.AddComponent<AudioSource>();
            source.clip = clip; source.volume = volume; source.playOnAwake = false;
            source.Play();
            Destroy(go, clip.length);
        }

        internal override void EngineEnable() { if (playOnAwake && clip != null) Play(); }
        internal override void EngineDisable() { Stop(); }
    }

    public class AudioListener : Behaviour
    {
        public static float volume = 1f;
        public static bool pause;
        internal static void Reset() { volume = 1f; pause = false; }
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        readonly Dictionary<string, float> exposed = new Dictionary<string, float>();
        readonly Dictionary<string, float> defaults = new Dictionary<string, float>();
        public AudioMixerSnapshot currentSnapshot { get; internal set; }

        /// <summary>Declares an exposed parameter and the value the mixer gives it when nothing is set.</summary>
        public void Expose(string name, float defaultValue) { defaults[name] = defaultValue; }

        /// <summary>
        /// A parameter exists only once the host has declared it with Expose; until then SetFloat
        /// fails, as it does in Unity for a name that is not exposed.
        /// </summary>
        public bool SetFloat(string name, float value)
        {
            if (!defaults.ContainsKey(name)) return false;
            exposed[name] = value;
            return true;
        }
        public bool GetFloat(string name, out float value)
        {
            if (exposed.TryGetValue(name, out value)) return true;
            if (currentSnapshot != null && currentSnapshot.values.TryGetValue(name, out value)) return true;
            return defaults.TryGetValue(name, out value);
        }
        public bool ClearFloat(string name) { return exposed.Remove(name) || defaults.ContainsKey(name); }
        internal readonly List<AudioMixerSnapshot> snapshots = new List<AudioMixerSnapshot>();
        public AudioMixerSnapshot AddSnapshot(string name)
        {
            var s = new AudioMixerSnapshot { name = name, audioMixer = this };
            snapshots.Add(s);
            return s;
        }
    }

    public class AudioMixerSnapshot : Object
    {
        public AudioMixer audioMixer { get; internal set; }
        internal readonly Dictionary<string, float> values = new Dictionary<string, float>();
        public void Set(string name, float value) { values[name] = value; }
        /// <summary>
        /// The switch happens at once and timeToReach is ignored, whereas Unity blends toward the
        /// snapshot over that many seconds.
        /// </summary>
        public void TransitionTo(float timeToReach) { if (audioMixer != null) audioMixer.currentSnapshot = this; }
    }
}
