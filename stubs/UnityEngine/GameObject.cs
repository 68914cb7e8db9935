// Stand-in for the Unity engine (UnityEngine): not Unity's code, only what the game's scripts use.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> comps = new List<Component>();
        internal Transform tr;
        internal bool activeSelfField = true;
        internal bool hooked;        // Awake/OnEnable have been run for the current active state
        internal bool isPrefab;      // a root kept out of the scene (an asset to Instantiate)
        internal bool dontDestroy;   // root survives a level load

        public string tag { get; set; } = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            tr = new Transform();
            tr.go = this;
            comps.Add(tr);
            Engine.objects.Add(this);
            Engine.components.Add(tr);
            Engine.Refresh(this);
        }
        internal GameObject(bool bare) { }   // for clones: no transform, not registered

        public GameObject gameObject => this;
        public Transform transform => tr;

        public bool activeSelf => activeSelfField;
        public bool activeInHierarchy
        {
            get
            {
                if (destroyed || !activeSelfField) return false;
                var p = tr.parentT;
                return p == null ? !isPrefab : p.go.activeInHierarchy;
            }
        }
        // old API: get = activeSelf, set = SetActive
        public bool active { get => activeSelf; set => SetActive(value); }

        public void SetActive(bool value)
        {
            if (activeSelfField == value) return;
            activeSelfField = value;
            Engine.Refresh(this);
        }

        public T AddComponent<T>() where T : Component
        {
            var type = typeof(T);
            if (type == typeof(Transform)) return (T)(Component)tr;
            if (type == typeof(RectTransform))
            {
                if (!(tr is RectTransform)) ReplaceTransform();
                return (T)(Component)tr;
            }
            var c = (T)Activator.CreateInstance(type);
            c.go = this;
            comps.Add(c);
            Engine.components.Add(c);
            if (c is MonoBehaviour && hooked && !Engine.loading && activeInHierarchy) Engine.Activate(this);
            return c;
        }

        void ReplaceTransform()
        {
            var old = tr;
            var rt = new RectTransform();
            rt.go = this;
            rt.CopyFrom(old);
            if (old.parentT != null) old.parentT.children[old.parentT.children.IndexOf(old)] = rt;
            foreach (var ch in rt.children) ch.parentT = rt;
            comps[comps.IndexOf(old)] = rt;
            Engine.components[Engine.components.IndexOf(old)] = rt;
            old.destroyed = true;
            tr = rt;
        }

        public T GetComponent<T>()
        {
            foreach (var c in comps)
                if (c is T t && !c.destroyed) return t;
            return default;
        }
        public T GetComponentInChildren<T>()
        {
            if (!activeInHierarchy) return default;
            var own = GetComponent<T>();
            if (own != null) return own;
            foreach (var ch in tr.children.ToArray())
            {
                var found = ch.go.GetComponentInChildren<T>();
                if (found != null) return found;
            }
            return default;
        }
        public T GetComponentInParent<T>()
        {
            for (var t = tr; t != null; t = t.parentT)
            {
                var found = t.go.GetComponent<T>();
                if (found != null) return found;
            }
            return default;
        }

        // Only objects active in the hierarchy are found.
        public static GameObject Find(string name)
        {
            // Only an exact name matches here, unlike Unity's Find, which also accepts a
            // slash-separated path through parents and children.
            foreach (var g in Engine.objects)
                if (!g.destroyed && g.name == name && g.activeInHierarchy) return g;
            return null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // A tag that is not defined simply gives an empty array in this stub, unlike Unity,
            // which throws for it.
            var list = new List<GameObject>();
            foreach (var g in Engine.objects)
                if (!g.destroyed && g.tag == tag && g.activeInHierarchy) list.Add(g);
            return list.ToArray();
        }
    }
}
