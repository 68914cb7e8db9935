// Stand-in for the Unity engine (UnityEngine): not Unity's code, only what the game's scripts use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    // The one scene, the frame loop, messages, coroutines, destroys, level loads and the plain physics.
    internal static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(Object obj, double due)> pendingDestroys = new List<(Object, double)>();
        internal static string pendingLevel;
        internal static bool loading;    // the host is building a scene: Awake/OnEnable wait until it is done
        internal static int frame;       // number of the frame running (or last run)
        /// <summary>
        /// Frame length is fixed here, with no real clock behind it, unlike Unity's Time.time, so
        /// 90 frames are always exactly 1.5 s of game time.
        /// </summary>
        internal static double Now => frame / 60.0;   // game time: frame N runs at N/60 s
        const double Eps = 1e-5;

        // ---------- frame ----------
        internal static void Frame()
        {
            frame++;
            Input.BeginFrame();
            foreach (var mb in Behaviours())
                if (Ready(mb) && !mb.started) { mb.started = true; Call(mb, "Start"); }
            // FixedUpdate runs exactly once per frame here, just before the physics step; Unity
            // calls it on its own fixed timestep, which can mean zero or several calls in one
            // rendered frame.
            foreach (var mb in Behaviours())
                if (Ready(mb) && mb.started) Call(mb, "FixedUpdate");
            PhysicsStep();
            foreach (var mb in Behaviours())
                if (Ready(mb) && mb.started) Call(mb, "Update");
            foreach (var mb in Behaviours())
                if (Ready(mb) && mb.started) Call(mb, "LateUpdate");
            // Coroutines resume here only after LateUpdate; in Unity a coroutine waiting on null
            // or WaitForSeconds resumes after Update and before LateUpdate.
            ResumeCoroutines();
            ProcessDestroys();
            if (pendingLevel != null)
            {
                var level = pendingLevel;
                pendingLevel = null;
                LoadLevelNow(level);
            }
        }

        static MonoBehaviour[] Behaviours() => components.OfType<MonoBehaviour>().ToArray();
        static bool Ready(MonoBehaviour mb) =>
            !mb.destroyed && mb.live && mb.enabledField && frame >= mb.eligibleFrame && mb.go.activeInHierarchy;

        // ---------- messages ----------
        static readonly Dictionary<(Type, string), (MethodInfo method, int args)> methods = new Dictionary<(Type, string), (MethodInfo, int)>();

        internal static void Call(MonoBehaviour mb, string message, object arg = null)
        {
            var type = mb.GetType();
            if (!methods.TryGetValue((type, message), out var m))
            {
                for (var t = type; t != null && t != typeof(MonoBehaviour) && m.method == null; t = t.BaseType)
                    foreach (var mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (mi.Name == message && !mi.IsGenericMethod && mi.GetParameters().Length <= 1)
                        { m = (mi, mi.GetParameters().Length); break; }
                methods[(type, message)] = m;
            }
            if (m.method == null) return;
            try
            {
                var result = m.method.Invoke(mb, m.args == 0 ? null : new[] { arg });
                // Only the enumerator returned by Start becomes a coroutine here; Unity also runs
                // collision and trigger messages that return IEnumerator as coroutines.
                if (result is IEnumerator e && message == "Start") mb.StartCoroutine(e);
            }
            catch (TargetInvocationException e) { LogException(e.InnerException ?? e); }
        }

        internal static void LogException(Exception e)
        {
            Host.Errors.Add(e.GetType().Name + ": " + e.Message);
            Console.Error.WriteLine(e);
        }
        internal static void LogError(string message)
        {
            Host.Errors.Add(message);
            Console.Error.WriteLine(message);
        }

        // ---------- activation ----------
        // Brings Awake/OnEnable/OnDisable up to date for an object and its children after a change.
        internal static void Refresh(GameObject root)
        {
            if (root == null || root.destroyed) return;
            foreach (var o in Subtree(root))
            {
                bool now = o.activeInHierarchy;
                if (now == o.hooked || (now && loading)) continue;
                o.hooked = now;
                if (now) Activate(o); else Deactivate(o);
            }
        }

        // Awake (once) and OnEnable for the behaviours of an active object; does nothing twice.
        internal static void Activate(GameObject o)
        {
            foreach (var c in o.comps.ToArray())
            {
                if (!(c is MonoBehaviour mb) || mb.destroyed) continue;
                if (!o.activeInHierarchy) return;
                if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake"); }
                if (mb.enabledField && !mb.live && !mb.destroyed && o.activeInHierarchy) Enable(mb);
            }
        }

        static void Deactivate(GameObject o)
        {
            foreach (var c in o.comps.ToArray())
            {
                if (c is AudioSource a) a.Stop();
                if (!(c is MonoBehaviour mb)) continue;
                StopCoroutines(mb);
                if (mb.live) Disable(mb);
            }
        }

        internal static void Enable(MonoBehaviour mb)
        {
            mb.live = true;
            mb.eligibleFrame = frame + 1;
            Call(mb, "OnEnable");
        }
        internal static void Disable(MonoBehaviour mb)
        {
            mb.live = false;
            Call(mb, "OnDisable");
        }

        internal static List<GameObject> Subtree(GameObject root)
        {
            var list = new List<GameObject>();
            void Walk(GameObject g) { list.Add(g); foreach (var c in g.tr.children.ToArray()) Walk(c.go); }
            Walk(root);
            return list;
        }

        // Awake/OnEnable for everything active after the host has built a scene.
        internal static void AwakeScene()
        {
            foreach (var g in objects.ToArray())
                if (!g.destroyed && g.activeInHierarchy) { g.hooked = true; Activate(g); }
        }

        // ---------- coroutines ----------
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (owner.go == null || !owner.go.activeInHierarchy)
            {
                LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine { root = routine, owner = owner };
            co.stack.Push(routine);
            coroutines.Add(co);
            Step(co);
            return co;
        }

        static void Step(Coroutine co)
        {
            while (!co.done)
            {
                var top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { co.done = true; LogException(e); return; }
                if (co.done) return;
                if (!more)
                {
                    co.stack.Pop();
                    if (co.stack.Count == 0) { co.done = true; return; }
                    continue;
                }
                var y = top.Current;
                // Any yielded value not handled below, null or an AsyncOperation included, resumes
                // on the next frame here; Unity holds a coroutine that yields an AsyncOperation
                // until that operation is done.
                co.waitFrame = frame + 1;
                co.waitUntil = 0;
                co.waitFor = null;
                if (y is WaitForSeconds w) co.waitUntil = Now + w.seconds;
                else if (y is Coroutine c) co.waitFor = c;
                else if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
                return;
            }
        }

        static void ResumeCoroutines()
        {
            foreach (var co in coroutines.ToArray())
            {
                if (co.done) continue;
                if (co.owner.destroyed || !co.owner.go.activeInHierarchy) { co.done = true; continue; }
                if (frame < co.waitFrame || Now < co.waitUntil - Eps) continue;
                if (co.waitFor != null && !co.waitFor.done) continue;
                Step(co);
            }
            coroutines.RemoveAll(c => c.done);
        }

        internal static void StopCoroutines(MonoBehaviour mb)
        {
            foreach (var co in coroutines)
                if (co.owner == (object)mb) co.done = true;
        }

        // ---------- destroy ----------
        internal static void ScheduleDestroy(Object obj, float delay)
        {
            if (Object.IsNull(obj)) return;
            pendingDestroys.Add((obj, Now + delay));
        }

        static void ProcessDestroys()
        {
            for (int round = 0; round < 10; round++)
            {
                var due = pendingDestroys.Where(p => p.due <= Now + Eps).ToList();
                if (due.Count == 0) break;
                pendingDestroys.RemoveAll(p => p.due <= Now + Eps);
                foreach (var p in due) DestroyNow(p.obj);
            }
            Compact();
        }

        internal static void DestroyNow(Object obj)
        {
            if (Object.IsNull(obj)) return;
            if (obj is GameObject g) DestroyObject(g);
            else if (obj is Transform) LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
            else if (obj is Component c) DestroyComponent(c);
            else obj.destroyed = true;
        }

        static void DestroyObject(GameObject g)
        {
            var tree = Subtree(g);
            foreach (var o in tree) { o.hooked = false; Deactivate(o); }
            foreach (var o in tree)
                foreach (var c in o.comps.ToArray())
                    if (c is MonoBehaviour mb && mb.awoken) Call(mb, "OnDestroy");
            foreach (var o in tree)
            {
                o.destroyed = true;
                foreach (var c in o.comps) c.destroyed = true;
            }
            g.tr.parentT?.children.Remove(g.tr);
        }

        static void DestroyComponent(Component c)
        {
            if (c is MonoBehaviour mb)
            {
                StopCoroutines(mb);
                if (mb.live) Disable(mb);
                if (mb.awoken) Call(mb, "OnDestroy");
            }
            c.destroyed = true;
            c.go.comps.Remove(c);
        }

        static void Compact()
        {
            objects.RemoveAll(o => o.destroyed);
            components.RemoveAll(c => c.destroyed);
        }

        // ---------- level load ----------
        internal static void LoadLevelNow(string level)
        {
            foreach (var g in objects.ToArray())
                if (!g.destroyed && g.tr.parentT == null && !g.dontDestroy) DestroyObject(g);
            Compact();
            pendingDestroys.RemoveAll(p => Object.IsNull(p.obj));
            Application.levelName = level;
            loading = true;
            try { Host.SceneBuilder?.Invoke(level); }
            finally { loading = false; }
            AwakeScene();
        }

        internal static void Reset()
        {
            foreach (var g in objects) { g.destroyed = true; foreach (var c in g.comps) c.destroyed = true; }
            objects.Clear();
            components.Clear();
            coroutines.Clear();
            pendingDestroys.Clear();
            contacts2D.Clear();
            contacts3D.Clear();
            pendingLevel = null;
            loading = false;
            frame = 0;
            Application.levelName = "";
            Input.Clear();
        }

        // ---------- instantiate ----------
        internal static Object Clone(Object original)
        {
            if (Object.IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            var source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
            {
                var asset = original.ShallowCopy();
                asset.name = original.name + "(Clone)";
                return asset;
            }
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            var copy = CopyTree(source, null, map);
            foreach (var kv in map)
                if (kv.Value is MonoBehaviour mb) RemapFields(mb, map);
            copy.name = source.name + "(Clone)";
            copy.tr.localPosition = source.tr.position;
            copy.tr.localRotation = source.tr.rotation;
            Refresh(copy);
            return map[original];
        }

        static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            var dst = new GameObject(true) { name = src.name, tag = src.tag };
            dst.activeSelfField = src.activeSelfField;
            map[src] = dst;
            objects.Add(dst);
            foreach (var c in src.comps)
            {
                var cc = (Component)c.ShallowCopy();
                cc.go = dst;
                cc.ResetClone();
                dst.comps.Add(cc);
                components.Add(cc);
                map[c] = cc;
                if (c == (object)src.tr) dst.tr = (Transform)cc;
            }
            dst.tr.parentT = parent;
            parent?.children.Add(dst.tr);
            foreach (var ch in src.tr.children) CopyTree(ch.go, dst.tr, map);
            return dst;
        }

        // The game's own fields: references into the copied hierarchy point to the copies; arrays and lists are copied.
        static void RemapFields(MonoBehaviour mb, Dictionary<Object, Object> map)
        {
            for (var t = mb.GetType(); t != null && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var v = f.GetValue(mb);
                    if (v is Object o) { if (map.TryGetValue(o, out var r)) f.SetValue(mb, r); }
                    else if (v is Array a && a.Rank == 1)
                    {
                        var copy = (Array)a.Clone();
                        for (int i = 0; i < copy.Length; i++)
                            if (copy.GetValue(i) is Object e && map.TryGetValue(e, out var r2)) copy.SetValue(r2, i);
                        f.SetValue(mb, copy);
                    }
                    else if (v is IList && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
                    {
                        var copy = (IList)Activator.CreateInstance(v.GetType(), v);
                        for (int i = 0; i < copy.Count; i++)
                            if (copy[i] is Object e && map.TryGetValue(e, out var r2)) copy[i] = r2;
                        f.SetValue(mb, copy);
                    }
                }
        }

        // ---------- physics ----------
        readonly struct Pair : IEquatable<Pair>
        {
            public readonly Component a, b;
            public Pair(Component x, Component y) { if (x.instanceId < y.instanceId) { a = x; b = y; } else { a = y; b = x; } }
            public bool Equals(Pair o) => ReferenceEquals(a, o.a) && ReferenceEquals(b, o.b);
            public override bool Equals(object o) => o is Pair p && Equals(p);
            public override int GetHashCode() => HashCode.Combine(a.instanceId, b.instanceId);
        }
        struct Box { public Component col; public Vector2 center, half; public bool trigger; public Rigidbody2D body; }

        static Dictionary<Pair, bool> contacts2D = new Dictionary<Pair, bool>();
        static Dictionary<Pair, bool> contacts3D = new Dictionary<Pair, bool>();

        static void PhysicsStep()
        {
            foreach (var rb in components.OfType<Rigidbody2D>().ToArray())
                if (!rb.destroyed && rb.hasTarget)
                {
                    rb.hasTarget = false;
                    if (rb.go.activeInHierarchy) rb.position = Unblocked(rb, rb.target);
                }

            var boxes2D = new List<Box>();
            foreach (var c in components.OfType<Collider2D>())
                if (!c.destroyed && c.enabledField && c.go.activeInHierarchy)
                    boxes2D.Add(MakeBox(c, c.Size, c.isTrigger, c.attachedRigidbody));
            var boxes3D = new List<Box>();
            foreach (var c in components.OfType<Collider>())
                if (!c.destroyed && c.enabled && c.go.activeInHierarchy)
                    boxes3D.Add(MakeBox(c, c.Size, c.isTrigger, null));
            contacts2D = Contacts(boxes2D, contacts2D, true);
            contacts3D = Contacts(boxes3D, contacts3D, false);
        }

        // As Unity's physics: the body's solid boxes do not move into another object's solid box;
        // each axis stops at the contact, so the body still slides along a wall on the free axis.
        static Vector2 Unblocked(Rigidbody2D rb, Vector2 target)
        {
            var own = new List<Box>();
            var solids = new List<Box>();
            foreach (var c in components.OfType<Collider2D>())
                if (!c.destroyed && c.enabledField && !c.isTrigger && c.go.activeInHierarchy)
                    (c.attachedRigidbody == (object)rb ? own : solids).Add(MakeBox(c, c.Size, false, null));
            Vector2 from = rb.position, at = from;
            for (int axis = 0; axis < 2; axis++)
            {
                float move = axis == 0 ? target.x - from.x : target.y - from.y;
                foreach (var b in own)
                    foreach (var s in solids)
                    {
                        var c = new Vector2(b.center.x + at.x - from.x, b.center.y + at.y - from.y);
                        float gapX = Math.Abs(c.x - s.center.x) - b.half.x - s.half.x;
                        float gapY = Math.Abs(c.y - s.center.y) - b.half.y - s.half.y;
                        float gap = axis == 0 ? gapX : gapY, side = axis == 0 ? gapY : gapX;
                        float toward = axis == 0 ? s.center.x - c.x : s.center.y - c.y;
                        if (side < -Touch && gap >= -Touch && Math.Sign(toward) == Math.Sign(move) && Math.Abs(move) > gap)
                            move = Math.Sign(move) * Math.Max(gap, 0);
                    }
                if (axis == 0) at.x += move; else at.y += move;
            }
            return at;
        }
        const float Touch = 1e-4f;   // solid boxes this close are in contact

        /// <summary>
        /// Every collider, 2D or 3D, becomes an axis-aligned box built only from the transform's x
        /// and y position and lossy scale, so rotation and z play no part, unlike Unity's real
        /// shapes.
        /// </summary>
        static Box MakeBox(Component c, Vector3 size, bool trigger, Rigidbody2D body)
        {
            var scale = c.transform.lossyScale;
            var center = (Vector2)c.transform.position;
            var half = new Vector2(Math.Abs(size.x * scale.x) / 2f, Math.Abs(size.y * scale.y) / 2f);
            return new Box { col = c, center = center, half = half, trigger = trigger, body = body };
        }

        static Dictionary<Pair, bool> Contacts(List<Box> boxes, Dictionary<Pair, bool> before, bool is2D)
        {
            var now = new Dictionary<Pair, bool>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    Box p = boxes[i], q = boxes[j];
                    if (p.col.go == (object)q.col.go) continue;
                    if (p.body != null && p.body == (object)q.body) continue;   // parts of one body
                    float touch = p.trigger || q.trigger ? 0 : Touch;
                    // Any two overlapping colliders produce messages here, even when neither has a
                    // rigidbody; Unity sends no trigger or collision messages for a pair without
                    // one.
                    if (Math.Abs(p.center.x - q.center.x) < p.half.x + q.half.x + touch &&
                        Math.Abs(p.center.y - q.center.y) < p.half.y + q.half.y + touch)
                        now[new Pair(p.col, q.col)] = p.trigger || q.trigger;
                }
            foreach (var kv in before)
                if (!now.ContainsKey(kv.Key)) Send(kv.Key, kv.Value, "Exit", is2D);
            foreach (var kv in now)
                if (!before.ContainsKey(kv.Key)) Send(kv.Key, kv.Value, "Enter", is2D);
            foreach (var kv in now)
                if (before.ContainsKey(kv.Key)) Send(kv.Key, kv.Value, "Stay", is2D);
            return now;
        }

        static void Send(Pair pair, bool trigger, string phase, bool is2D)
        {
            if (!trigger && !is2D) return;   // 3D collisions (not triggers) are not used
            string message = (trigger ? "OnTrigger" : "OnCollision") + phase + (is2D ? "2D" : "");
            Deliver(pair.a, pair.b, trigger, message);
            Deliver(pair.b, pair.a, trigger, message);
        }

        // Sent to every behaviour of the collider's object (disabled ones too, as Unity does).
        static void Deliver(Component self, Component other, bool trigger, string message)
        {
            if (self.destroyed || !self.go.activeInHierarchy) return;
            object arg = trigger ? other : new Collision2D((Collider2D)other);
            foreach (var c in self.go.comps.ToArray())
                if (c is MonoBehaviour mb && !mb.destroyed && mb.go.activeInHierarchy) Call(mb, message, arg);
        }
    }
}
