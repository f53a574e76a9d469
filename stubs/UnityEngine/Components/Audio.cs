// Stand-in for the Unity engine: audio sources, clips and the listener (no sound is made).
using System;

namespace UnityEngine
{
    public enum AudioType { OGGVORBIS = 14 }
    public enum AudioDataLoadState { Loaded = 2 }
    public enum AudioVelocityUpdateMode { Auto = 0, Fixed = 1 }

    public class AudioClip : Object
    {
        // There is no sample data to wait for.
        public AudioDataLoadState loadState { get { return AudioDataLoadState.Loaded; } }
        public float length { get { return 0f; } }
        public int samples { get { return 0; } }
        public int frequency { get { return 0; } }
    }

    // Keeps its settings; playing makes no sound, so it is never playing.
    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float time { get; set; }
        public int priority { get; set; } = 128;
        public AudioVelocityUpdateMode velocityUpdateMode { get; set; }
        public bool isPlaying { get { return false; } }
        public void Play() { }
        public void PlayDelayed(float delay) { }
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
        public void Stop() { }
    }

    public class AudioListener : Behaviour { }

    public static class AudioSettings
    {
        public static void GetDSPBufferSize(out int bufferLength, out int numBuffers) { bufferLength = 1024; numBuffers = 4; }
    }
}
