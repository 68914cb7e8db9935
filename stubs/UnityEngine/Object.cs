// Stand-in for the Unity engine (UnityEngine): not Unity's code, only what the game's scripts use.
using System.Collections.Generic;

namespace UnityEngine
{
    // Base of everything the engine owns. A destroyed Object compares equal to null and is false as bool.
    public class Object
    {
        static int lastId;
        internal int instanceId = ++lastId;
        internal bool destroyed;
        string objectName = "";

        public virtual string name { get => objectName; set => objectName = value; }

        internal static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;

        public static implicit operator bool(Object o) => !IsNull(o);
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object o ? this == o : other == null && IsNull(this);
        public override int GetHashCode() => instanceId;
        public override string ToString() => name + " (" + GetType().FullName + ")";

        internal Object ShallowCopy()
        {
            var copy = (Object)MemberwiseClone();
            copy.instanceId = ++lastId;
            copy.destroyed = false;
            return copy;
        }

        public static void Destroy(Object obj) => Engine.ScheduleDestroy(obj, 0f);
        public static void Destroy(Object obj, float t) => Engine.ScheduleDestroy(obj, t);

        /// <summary>
        /// Marks the root of the target's hierarchy, so a child target keeps its whole hierarchy,
        /// unlike Unity, which only accepts root objects and warns on others.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            if (!IsNull(go)) go.transform.root.gameObject.dontDestroy = true;
        }

        public static T Instantiate<T>(T original) where T : Object => (T)Engine.Clone(original);

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (var o in FindAll<T>()) return o;
            return null;
        }

        static IEnumerable<T> FindAll<T>() where T : Object
        {
            if (typeof(T) == typeof(GameObject) || typeof(T) == typeof(Object))
                foreach (var g in Engine.objects.ToArray())
                    if (g.activeInHierarchy && g is T t) yield return t;
            if (typeof(T) == typeof(GameObject)) yield break;
            foreach (var c in Engine.components.ToArray())
                if (!c.destroyed && c is T t && c.gameObject.activeInHierarchy) yield return t;
        }
    }
}
