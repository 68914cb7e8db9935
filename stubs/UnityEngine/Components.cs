// Stand-in for the Unity engine (UnityEngine): not Unity's code, only what the game's scripts use.
using System.Collections.Generic;

namespace UnityEngine
{
    // Assets: plain objects with a name; the host makes them with new.
    public class Sprite : Object { }
    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class Font : Object { }
    public class AnimationClip : Object { }
    public class AudioClip : Object
    {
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
    }

    // No sound: keeps what is playing. A non-looping clip with a length stops playing after that length
    // of game time. A disabled source (or one on an inactive object) does not play; disabling stops it.
    public class AudioSource : Behaviour
    {
        bool playing, paused;
        double startedAt, pausedAt;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }

        public void Play()
        {
            if (!enabled || go == null || !go.activeInHierarchy) return;
            playing = true; paused = false; startedAt = Engine.Now;
        }
        public void Stop() { playing = false; paused = false; }
        public void Pause() { if (playing && !paused) { paused = true; pausedAt = Engine.Now; } }
        public void UnPause() { if (paused) { paused = false; startedAt += Engine.Now - pausedAt; } }

        public float time => playing ? (float)((paused ? pausedAt : Engine.Now) - startedAt) : 0f;
        public bool isPlaying => playing && !paused && (loop || clip == null || clip.length <= 0f || time < clip.length);

        internal override void EnabledChanged() { if (!enabled) Stop(); }
        internal override void ResetClone() => Stop();
    }

    // Keeps its parameters.
    public class Animator : Behaviour
    {
        Dictionary<string, object> parameters = new Dictionary<string, object>();

        public void SetBool(string name, bool value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.TryGetValue(name, out var v) && v is bool b && b;
        public void SetInteger(string name, int value) => parameters[name] = value;
        public int GetInteger(string name) => parameters.TryGetValue(name, out var v) && v is int i ? i : 0;

        internal override void ResetClone() => parameters = new Dictionary<string, object>(parameters);
    }

    // The old Animation component: nothing is animated.
    public class Animation : Behaviour
    {
        public bool Play() => true;
    }
}
