// Stands in for the Unity engine's audio: clips are blank placeholders named after their resource
// path, and each sound or music started or stopped prints a line naming its clip.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length = 1f;
    }

    public static class Resources
    {
        private static readonly Dictionary<string, AudioClip> s_clips = new Dictionary<string, AudioClip>();

        public static Object Load(string path)
        {
            AudioClip clip;
            if (!s_clips.TryGetValue(path, out clip))
            {
                clip = new AudioClip();
                clip.name = path;
                s_clips[path] = clip;
            }
            return clip;
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool loop;
        public float minDistance = 1f;
        [NonSerialized] private bool m_playing;
        [NonSerialized] private float m_endTime;

        public bool isPlaying { get { return m_playing && (loop || Time.time < m_endTime); } }

        public void Play()
        {
            if (clip == null) return;
            m_playing = true;
            m_endTime = Time.time + clip.length;
            EngineHost.Print((loop ? "music: " : "sound: ") + clip.name);
        }

        public void PlayOneShot(AudioClip oneShot, float volumeScale = 1f)
        {
            if (oneShot == null) return;
            m_playing = true;
            m_endTime = Math.Max(m_endTime, Time.time + oneShot.length);
            EngineHost.Print("sound: " + oneShot.name);
        }

        public void Stop()
        {
            if (isPlaying) EngineHost.Print("stopped: " + clip.name);
            m_playing = false;
        }
    }
}
