// Stand-in for Unity's native core (no public counterpart): object registry, Awake/OnEnable/Start/OnDisable/OnDestroy,
// message dispatch by name (MethodInfo cached per type and name), coroutines, Invoke timers, destruction, cloning, scene loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> comps = new List<Component>(); // every live component but Transforms
        internal static double now;
        internal static int frame;
        internal static string activeScene = "", pendingScene;
        internal static GameObject hover, pressed;
        static readonly List<MonoBehaviour> pendingStarts = new List<MonoBehaviour>();
        static readonly List<Component> pendingRefresh = new List<Component>();
        static readonly List<Object> destroyQueue = new List<Object>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        static int suspend;

        internal sealed record Invocation(MonoBehaviour Owner, string Method, double Due);
        internal sealed record Msg(MethodInfo M, Type P);
        static readonly Dictionary<(Type, string), Msg[]> methodCache = new Dictionary<(Type, string), Msg[]>();

        internal static void Reset()
        {
            foreach (var g in objects) { g.destroyed = true; foreach (var c in g.components) c.destroyed = true; }
            objects.Clear(); comps.Clear(); version++; pendingStarts.Clear(); pendingRefresh.Clear(); destroyQueue.Clear();
            coroutines.Clear(); invokes.Clear();
            suspend = 0; now = 0; frame = 0;
            activeScene = ""; pendingScene = null; hover = pressed = null;
        }

        internal static void Compact()
        {
            if (!dirty) return;
            dirty = false;
            objects.RemoveAll(g => g.destroyed);
            comps.RemoveAll(c => c.destroyed);
            version++;
        }

        // The components of a type, taken anew only after components were added or removed (destroyed ones stay until Compact).
        static int version;
        static bool dirty;
        static readonly Dictionary<Type, (int version, Array items)> byType = new Dictionary<Type, (int, Array)>();
        internal static T[] All<T>()
        {
            if (!byType.TryGetValue(typeof(T), out var e) || e.version != version) byType[typeof(T)] = e = (version, comps.OfType<T>().ToArray());
            return (T[])e.items;
        }

        // ---- components and their life ----

        internal static void Attach(GameObject g, Component c)
        {
            c.go = g;
            g.components.Add(c);
            if (!(c is Transform)) { comps.Add(c); version++; }
        }

        internal static Component AddComponent(GameObject g, Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            if (c is Transform t)
            {
                t.TakeOver(g.tr);
                g.components[g.components.IndexOf(g.tr)] = t;
                t.go = g;
                g.tr = t;
                return t;
            }
            Attach(g, c);
            c.OnAdded();
            Refresh(c);
            return c;
        }

        // Brings a component's Awake/OnEnable/OnDisable state in line with its object's activity and enabled flag.
        internal static void Refresh(Component c)
        {
            if (c.destroyed || c is Transform) return;
            if (suspend > 0 && !c.awoken)
            {
                if (!c.queued) { c.queued = true; pendingRefresh.Add(c); }
                return;
            }
            if (!c.go.activeInHierarchy)
            {
                if (c.on) { c.on = false; c.DoDisable(); }
                return;
            }
            if (!c.awoken) { c.awoken = true; c.DoAwake(); }
            bool should = c.EnabledFlag && c.go.activeInHierarchy && !c.destroyed;
            if (should && !c.on) { c.on = true; c.DoEnable(); }
            else if (!should && c.on) { c.on = false; c.DoDisable(); }
        }

        internal static void RefreshTree(GameObject g)
        {
            foreach (var c in g.components.ToArray()) Refresh(c);
            foreach (var child in g.tr.children.ToArray()) RefreshTree(child.go);
        }

        // While suspended (scene set-up, Instantiate), Awake/OnEnable wait until the objects are complete.
        static void Resume()
        {
            if (--suspend > 0) return;
            var list = pendingRefresh.ToArray();
            pendingRefresh.Clear();
            foreach (var c in list) { c.queued = false; Refresh(c); }
        }

        internal static void AddPendingStart(MonoBehaviour b) => pendingStarts.Add(b);

        internal static void RunStarts()
        {
            while (pendingStarts.Count > 0)
            {
                var list = pendingStarts.ToArray();
                pendingStarts.Clear();
                foreach (var b in list)
                    if (!b.started && b.on && !b.destroyed && !destroyQueue.Contains(b) && !destroyQueue.Contains(b.go)) { b.started = true; Message(b, "Start"); }
            }
        }

        static readonly Dictionary<string, Dictionary<Type, bool>> receivers = new Dictionary<string, Dictionary<Type, bool>>();

        internal static void Broadcast(string method)
        {
            if (!receivers.TryGetValue(method, out var has)) receivers[method] = has = new Dictionary<Type, bool>();
            foreach (var b in All<MonoBehaviour>())
            {
                if (!b.started || !b.on || b.destroyed) continue;
                if (!has.TryGetValue(b.GetType(), out var yes)) has[b.GetType()] = yes = Methods(b.GetType(), method).Length > 0;
                if (yes) Message(b, method);
            }
        }

        // ---- messages ----

        internal static Msg[] Methods(Type type, string name)
        {
            if (methodCache.TryGetValue((type, name), out var found)) return found;
            var list = new List<Msg>();
            for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var ps = m.GetParameters();
                    if (m.Name != name || ps.Length > 1 || m.IsGenericMethodDefinition) continue;
                    var p = ps.Length == 1 ? ps[0].ParameterType : null;
                    if (!list.Any(o => o.P == p)) list.Add(new Msg(m, p));
                }
            return methodCache[(type, name)] = list.ToArray();
        }

        internal static bool Message(MonoBehaviour b, string name) => Deliver(b, name, null, false, false);

        // Calls the method on one behaviour: without parameters, or with the value when it fits the parameter
        // (animation events: the value is text converted to the parameter's type).
        static bool Deliver(MonoBehaviour b, string name, object value, bool hasValue, bool animation)
        {
            foreach (var m in Methods(b.GetType(), name))
            {
                object[] args = null;
                if (m.P != null)
                {
                    if (animation) { if (!FromText(value as string, m.P, out var a)) continue; args = new[] { a }; }
                    else if (hasValue && (value == null ? !m.P.IsValueType : m.P.IsInstanceOfType(value))) args = new[] { value };
                    else continue;
                }
                Call(b, m.M, args);
                return true;
            }
            return false;
        }

        static bool FromText(string s, Type t, out object value)
        {
            var inv = System.Globalization.CultureInfo.InvariantCulture;
            value = t == typeof(string) ? s ?? ""
                : t == typeof(int) ? int.TryParse(s, out var i) ? i : 0
                : t == typeof(float) ? float.TryParse(s, System.Globalization.NumberStyles.Float, inv, out var f) ? f : 0f
                : null;
            return value != null;
        }

        static void Call(MonoBehaviour b, MethodInfo m, object[] args)
        {
            try
            {
                if (m.Invoke(b, args) is IEnumerator e) StartCoroutine(b, e, m.Name);
            }
            catch (TargetInvocationException e) { Debug.Write("Exception: ", e.InnerException); }
        }

        internal static void Send(GameObject g, string name, object value, bool hasValue, SendMessageOptions options, bool animation = false)
        {
            if (g == null || !g.activeInHierarchy) return;
            bool any = false;
            foreach (var c in g.components.ToArray())
                if (c is MonoBehaviour b && !b.destroyed) any |= Deliver(b, name, value, hasValue, animation);
            if (!any && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + name + " has no receiver!");
        }

        internal static void SendAll(string name, object value)
        {
            foreach (var c in comps.ToArray())
                if (c is MonoBehaviour b && b.awoken && !b.destroyed && b.gameObject.activeInHierarchy) Deliver(b, name, value, true, false);
        }

        // ---- coroutines and Invoke ----

        internal static Coroutine StartCoroutine(MonoBehaviour b, IEnumerator routine, string method)
        {
            if (routine == null) return null;
            if (!b.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + b.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine { owner = b, root = routine, method = method };
            co.stack.Push(routine);
            coroutines.Add(co);
            Step(co);
            return co;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour b, string method, object value)
        {
            var m = Methods(b.GetType(), method).FirstOrDefault(x => typeof(IEnumerator).IsAssignableFrom(x.M.ReturnType) && (x.P == null) == (value == null));
            if (m == null) { Debug.LogError("Coroutine '" + method + "' couldn't be started!"); return null; }
            try { return StartCoroutine(b, (IEnumerator)m.M.Invoke(b, m.P == null ? null : new[] { value }), method); }
            catch (TargetInvocationException e) { Debug.Write("Exception: ", e.InnerException); return null; }
        }

        internal static void StopCoroutines(MonoBehaviour b, Func<Coroutine, bool> which)
        {
            foreach (var co in coroutines) if (co.owner == b && which(co)) co.done = true;
        }

        // Runs a coroutine until its next wait; a yielded IEnumerator runs nested.
        static void Step(Coroutine co)
        {
            while (!co.done)
            {
                var top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.Write("Exception: ", e); co.done = true; return; }
                if (!more)
                {
                    co.stack.Pop();
                    if (co.stack.Count == 0) co.done = true;
                    continue;
                }
                if (top.Current is IEnumerator nested) { co.stack.Push(nested); continue; }
                co.wait = top.Current;
                co.waitFrame = frame;
                co.until = now + ((top.Current as WaitForSeconds)?.seconds ?? 0f);
                return;
            }
        }

        internal static void RunCoroutines(bool endOfFrame)
        {
            foreach (var co in coroutines.ToArray())
            {
                if (co.done) continue;
                if (co.owner.destroyed) { co.done = true; continue; }
                // Only WaitForEndOfFrame, a Coroutine and WaitForSeconds are told apart here, so
                // any other yielded object resumes on the next frame. Unity waits on some of them,
                // such as an AsyncOperation, until they complete.
                bool ready = co.wait is WaitForEndOfFrame ? endOfFrame
                    : !endOfFrame && (co.wait is Coroutine c ? c.done : frame > co.waitFrame && now >= co.until - 1e-6);
                if (ready) Step(co);
            }
            coroutines.RemoveAll(c => c.done);
        }

        internal static void RunInvokes()
        {
            foreach (var inv in invokes.ToArray())
            {
                if (now < inv.Due - 1e-6 || !invokes.Remove(inv) || inv.Owner.destroyed) continue;
                var m = Methods(inv.Owner.GetType(), inv.Method).FirstOrDefault(x => x.P == null);
                if (m == null) Debug.LogError("Trying to Invoke method: " + inv.Owner.GetType().Name + "." + inv.Method + " couldn't be called.");
                else Call(inv.Owner, m.M, null);
            }
        }

        // ---- destruction ----

        internal static void QueueDestroy(Object o)
        {
            if (!(o is null) && !destroyQueue.Contains(o)) destroyQueue.Add(o);
        }

        internal static void FlushDestroyed()
        {
            while (destroyQueue.Count > 0)
            {
                var list = destroyQueue.ToArray();
                destroyQueue.Clear();
                foreach (var o in list) DestroyNow(o);
            }
        }

        internal static void DestroyNow(Object o)
        {
            if (o is null || o.destroyed) return;
            switch (o)
            {
                case GameObject g:
                    Kill(g);
                    g.tr.parentT?.children.Remove(g.tr);
                    break;
                case Transform _:
                    Debug.LogError("Can't destroy Transform component of '" + o.name + "'.");
                    break;
                case Component c:
                    Finish(c);
                    c.go.components.Remove(c);
                    break;
                default:
                    o.destroyed = true;
                    break;
            }
        }

        static void Kill(GameObject g)
        {
            dirty = true;
            foreach (var c in g.components.ToArray()) Finish(c);
            foreach (var child in g.tr.children.ToArray()) Kill(child.go);
            g.destroyed = true;
        }

        static void Finish(Component c)
        {
            if (c.destroyed) return;
            if (c.on) { c.on = false; c.DoDisable(); }
            if (c.awoken) c.DoDestroy();
            c.destroyed = true;
            dirty = true;
        }

        // ---- Instantiate: the hierarchy, its components and their serialized fields; references inside the copy point into the copy ----

        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            var src = original as GameObject ?? ((Component)original).go;
            var map = new Dictionary<Object, Object>();
            suspend++;
            try
            {
                var root = CopyTree(src, map);
                root.name = src.name + "(Clone)";
                foreach (var pair in map) if (pair.Key is Component c) CopyFields(c, (Component)pair.Value, map);
                root.tr.localPosition = position ?? src.tr.position;
                root.tr.localRotation = rotation ?? src.tr.rotation;
                root.tr.localScale = src.tr.lossyScale;
            }
            finally { Resume(); }
            return map[original];
        }

        static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map)
        {
            var g = new GameObject(src.name) { layer = src.layer, tag = src.tag, activeFlag = src.activeFlag };
            map[src] = g;
            if (src.tr.GetType() != typeof(Transform)) AddComponent(g, src.tr.GetType());
            map[src.tr] = g.tr;
            foreach (var c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                Attach(g, copy);
                map[c] = copy;
                Refresh(copy);
            }
            foreach (var child in src.tr.children)
            {
                var cg = CopyTree(child.go, map);
                cg.tr.parentT = g.tr;
                g.tr.children.Add(cg.tr);
            }
            return g;
        }

        // Engine components: every field not marked [NonSerialized]; game scripts: public fields, as Unity serializes them.
        static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            for (var t = src.GetType(); t != typeof(Object); t = t.BaseType)
            {
                bool engine = t.Assembly == typeof(Object).Assembly;
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsDefined(typeof(NonSerializedAttribute), false) || f.IsInitOnly || (!engine && !f.IsPublic)) continue;
                    var v = f.GetValue(src);
                    if (engine) f.SetValue(dst, v is Object o ? Remap(o, map) : v);
                    else if (CopyValue(v, f.FieldType, map, 0, out var copy)) f.SetValue(dst, copy);
                }
            }
        }

        static Object Remap(Object o, Dictionary<Object, Object> map) => map.TryGetValue(o, out var m) ? m : o;

        // False when Unity would not serialize a field of this type (the copy then keeps its own initial value).
        static bool CopyValue(object v, Type type, Dictionary<Object, Object> map, int depth, out object copy)
        {
            copy = v;
            if (type.IsValueType || type == typeof(string)) return true;
            if (typeof(Object).IsAssignableFrom(type)) { copy = v is Object o ? Remap(o, map) : v; return true; }
            if (depth > 7) return false;
            if (type.IsArray && type.GetArrayRank() == 1 || type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var et = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                var items = new List<object>();
                foreach (var x in (IEnumerable)v ?? Array.Empty<object>())
                {
                    if (!CopyValue(x, et, map, depth + 1, out var e)) return false;
                    items.Add(e);
                }
                IList result = type.IsArray ? Array.CreateInstance(et, items.Count) : (IList)Activator.CreateInstance(type);
                for (int i = 0; i < items.Count; i++) if (type.IsArray) result[i] = items[i]; else result.Add(items[i]);
                copy = result;
                return true;
            }
            if (type.Assembly == typeof(Object).Assembly) return true;
            if (!type.IsClass || type.IsAbstract || !type.IsDefined(typeof(SerializableAttribute), false) || typeof(Delegate).IsAssignableFrom(type) || type.Assembly == typeof(object).Assembly) return false;
            var obj = Activator.CreateInstance(type, true);
            // Inside a [Serializable] class only public fields are copied. Its private
            // [SerializeField] fields are left at their initial values, unlike in Unity.
            foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
                if (!f.IsDefined(typeof(NonSerializedAttribute), false) && !f.IsInitOnly && CopyValue(v == null ? null : f.GetValue(v), f.FieldType, map, depth + 1, out var fv)) f.SetValue(obj, fv);
            copy = obj;
            return true;
        }

        // ---- scenes ----

        // Old scene out (but DontDestroyOnLoad and assets), set-up in with Awake/OnEnable deferred to its end, then OnLevelWasLoaded
        // (not for the first scene, as in Unity).
        internal static void LoadPendingScene()
        {
            var name = pendingScene;
            pendingScene = null;
            bool first = activeScene == "";
            foreach (var g in objects.ToArray())
                if (!g.destroyed && g.tr.parentT == null && !g.keepOnLoad && !g.asset) DestroyNow(g);
            activeScene = name;
            suspend++;
            try { EngineHost.SceneSetups.GetValueOrDefault(name)?.Invoke(); }
            finally { Resume(); }
            if (!first) SendAll("OnLevelWasLoaded", SceneManagement.SceneManager.GetActiveScene().buildIndex);
        }
    }
}
