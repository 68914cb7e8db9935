// Stand-in for the Unity engine (UnityEngine): not Unity's code, only what the game's scripts use.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject => go;
        public Transform transform => go?.tr;
        public override string name { get => go?.name; set => go.name = value; }
        public string tag { get => go.tag; set => go.tag = value; }

        public T GetComponent<T>() => go.GetComponent<T>();
        public T GetComponentInChildren<T>() => go.GetComponentInChildren<T>();
        public T GetComponentInParent<T>() => go.GetComponentInParent<T>();

        // Called on a fresh copy made by Instantiate: reset the engine's bookkeeping.
        internal virtual void ResetClone() { }
    }

    public class Behaviour : Component
    {
        internal bool enabledField = true;
        public bool enabled
        {
            get => enabledField;
            set { if (enabledField == value) return; enabledField = value; EnabledChanged(); }
        }
        internal virtual void EnabledChanged() { }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started, live;   // live: OnEnable was called and no OnDisable since
        internal int eligibleFrame;            // Start/Update not before this frame

        internal override void EnabledChanged()
        {
            if (destroyed || go == null || !go.hooked) return;
            if (enabledField && !live) Engine.Enable(this);
            else if (!enabledField && live) Engine.Disable(this);
        }

        internal override void ResetClone()
        {
            awoken = started = live = false;
            eligibleFrame = 0;
        }

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
        public void StopCoroutine(IEnumerator routine)
        {
            foreach (var c in Engine.coroutines)
                if (c.owner == (object)this && ReferenceEquals(c.root, routine)) c.done = true;
        }
        public void StopAllCoroutines() => Engine.StopCoroutines(this);

        // Log output goes nowhere.
        public static void print(object message) { }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal IEnumerator root;
        internal MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        internal int waitFrame;        // not before this frame
        internal double waitUntil;     // not before this game time
        internal Coroutine waitFor;    // not before this one has finished
    }

    /// <summary>
    /// Empty in this stub, unlike Unity's AsyncOperation, which carries isDone and progress.
    /// </summary>
    public class AsyncOperation : YieldInstruction { }
}
