// Stand-in for the Unity engine (UnityEngine): not Unity's code, only what the game's scripts use.
using System.Collections.Generic;

namespace UnityEngine
{
    // Assets: plain objects with a name; the host makes them with new.
    public class Sprite : Object { }
    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class Font : Object { }
    public class AnimationClip : Object
    {
        public float length { get; set; }
    }
    public class AudioClip : Object
    {
        public AudioClip() { }
        public AudioClip(float length) { this.length = length; }
        public float length { get; set; }   // seconds
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public bool flipX { get; set; }
        public int sortingOrder { get; set; }
    }

    // No sound: keeps what is playing. A non-looping clip with a length stops playing after that length
    // of game time. A disabled source (or one on an inactive object) does not play; disabling stops it.
    public class AudioSource : Behaviour
    {
        bool playing, paused;
        double startedAt, pausedAt;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }

        public void Play()
        {
            if (!enabled || go == null || !go.activeInHierarchy) return;
            playing = true; paused = false; startedAt = Engine.Now;
        }
        public void Stop() { playing = false; paused = false; }
        public void Pause() { if (playing && !paused) { paused = true; pausedAt = Engine.Now; } }
        public void UnPause() { if (paused) { paused = false; startedAt += Engine.Now - pausedAt; } }
        public void PlayOneShot(AudioClip clip) { }
        public void PlayOneShot(AudioClip clip, float volumeScale) { }

        public float time => playing ? (float)((paused ? pausedAt : Engine.Now) - startedAt) : 0f;
        public bool isPlaying => playing && !paused && (loop || clip == null || clip.length <= 0f || time < clip.length);

        internal override void EnabledChanged() { if (!enabled) Stop(); }
        internal override void ResetClone() => Stop();
    }

    // Keeps its parameters (triggers read back through GetBool) and the last state played.
    public class Animator : Behaviour
    {
        Dictionary<string, object> parameters = new Dictionary<string, object>();

        public float speed { get; set; } = 1f;
        public string playingState { get; private set; }

        public void SetBool(string name, bool value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.TryGetValue(name, out var v) && v is bool b && b;
        public void SetInteger(string name, int value) => parameters[name] = value;
        public int GetInteger(string name) => parameters.TryGetValue(name, out var v) && v is int i ? i : 0;
        public void SetFloat(string name, float value) => parameters[name] = value;
        public float GetFloat(string name) => parameters.TryGetValue(name, out var v) && v is float f ? f : 0f;
        public void SetTrigger(string name) => parameters[name] = true;
        public void ResetTrigger(string name) => parameters[name] = false;
        public void Play(string stateName) => playingState = stateName;

        internal override void ResetClone() => parameters = new Dictionary<string, object>(parameters);
    }

    // The old Animation component: Play marks it playing until Stop.
    public class Animation : Behaviour
    {
        public AnimationClip clip { get; set; }
        public bool isPlaying { get; private set; }
        public string playingClip { get; private set; }

        public bool Play() { isPlaying = true; playingClip = clip?.name; return true; }
        public bool Play(string animation) { isPlaying = true; playingClip = animation; return true; }
        public void Stop() { isPlaying = false; }
    }
}
