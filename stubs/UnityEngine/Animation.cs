// Stand-in for the Unity engine: Animator and AudioSource keep their state as data; no animation clips or sound device.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        string state = string.Empty;
        float stateStart;

        public void SetBool(string name, bool value) { parameters[name] = value; }
        public void SetFloat(string name, float value) { parameters[name] = value; }
        public float GetFloat(string name) { object v; return parameters.TryGetValue(name, out v) ? (float)v : 0; }
        public void SetTrigger(string name) { parameters[name] = true; }
        public void Play(string stateName) { state = stateName; stateStart = Time.time; }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            // normalizedTime here is the seconds since the last Play, not Unity's fraction of the
            // state's length.
            return new AnimatorStateInfo { name = state, normalizedTime = Time.time - stateStart };
        }
    }

    public struct AnimatorStateInfo
    {
        internal string name;
        public float normalizedTime { get; internal set; }
        public bool IsName(string name) { return this.name == name; }
    }

    public abstract class StateMachineBehaviour : Object
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }

    public sealed class AudioClip : Object
    {
        public float length { get { return frequency == 0 ? 0 : (float)samples / frequency; } }
        int samples;
        public int frequency { get; private set; }
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, samples = lengthSamples, frequency = frequency };
        }
    }

    public class AudioSource : Behaviour
    {
        float startTime;
        bool playing;
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1;
        public float time
        {
            get { return !playing || clip == null ? 0 : Mathf.Min(Time.time - startTime, clip.length); }
            set { startTime = Time.time - value; }
        }
        public int timeSamples { get { return clip == null ? 0 : (int)(time * clip.frequency); } }
        public bool isPlaying { get { return playing && clip != null && Time.time - startTime < clip.length; } }
        public void Play() { playing = true; startTime = Time.time; }
        public void Stop() { playing = false; }
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        readonly Dictionary<string, float> values = new Dictionary<string, float>();
        /// <summary>
        /// Every name is stored and true is returned here, while Unity returns false for a
        /// parameter the mixer does not expose.
        /// </summary>
        public bool SetFloat(string name, float value) { values[name] = value; return true; }
        public bool GetFloat(string name, out float value) { return values.TryGetValue(name, out value); }
    }
}
