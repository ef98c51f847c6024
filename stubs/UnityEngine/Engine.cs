// Stand-in for the Unity engine: the runtime that runs the scripts (lifecycle, messages,
// coroutines, Invoke, Instantiate, Destroy). Internal; the host drives it through UnityHost.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    internal static class Engine
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly HashSet<GameObject> assets = new HashSet<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<InvokeRecord> invokes = new List<InvokeRecord>();
        static readonly List<KeyValuePair<Object, float>> pendingDestroy = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<string, MethodInfo[]> methodCache = new Dictionary<string, MethodInfo[]>();
        static int deferDepth;
        internal static int frame;

        class InvokeRecord { public MonoBehaviour Owner; public string Method; public float Due; public float Repeat; }

        internal static void Register(GameObject go) { objects.Add(go); }
        internal static IEnumerable<GameObject> SceneObjects() { return objects.Where(g => !g.destroyed && !IsAsset(g)).ToList(); }
        internal static bool IsAsset(GameObject go) { return assets.Contains(go.transform.root.gameObject); }

        internal static void Reset()
        {
            foreach (var go in objects.ToList()) go.destroyed = true;
            objects.Clear(); assets.Clear(); coroutines.Clear(); invokes.Clear(); pendingDestroy.Clear(); touching.Clear(); deferredComponents.Clear();
            deferDepth = 0;
        }

        // Building a scene or a prefab: Awake/OnEnable wait until the whole tree stands, as in a loaded scene.
        internal static void Deferred(Action build)
        {
            var before = new HashSet<GameObject>(objects);
            deferDepth++;
            try { build(); }
            finally { deferDepth--; }
            if (deferDepth > 0) return;
            foreach (var go in objects.Where(g => !before.Contains(g) && g.transform.parent == null).ToList())
                Activate(go);
            var added = deferredComponents.ToList();
            deferredComponents.Clear();
            foreach (var c in added)
                if (!c.destroyed && c.gameObject.activeInHierarchy) Awaken(c);
        }
        static readonly List<Component> deferredComponents = new List<Component>();

        // ---- lifecycle ----
        static void Activate(GameObject go)
        {
            if (go.destroyed || !go.activeInHierarchy) return;
            foreach (var c in go.components.ToArray()) Awaken(c);
            foreach (var child in go.transform.children.ToArray()) Activate(child.gameObject);
        }

        static void Deactivate(GameObject go)
        {
            foreach (var child in go.transform.children.ToArray()) Deactivate(child.gameObject);
            foreach (var c in go.components.ToArray())
            {
                if (c.enableCalled) { c.enableCalled = false; Call(c, "OnDisable"); }
                if (c is MonoBehaviour) StopCoroutine((MonoBehaviour)c, r => true);
            }
        }

        static void Awaken(Component c)
        {
            if (c.destroyed || !(c is Behaviour)) return;
            if (!c.awoken) { c.awoken = true; Call(c, "Awake"); }
            if (((Behaviour)c).enabled && !c.enableCalled && c.gameObject.activeInHierarchy)
            {
                c.enableCalled = true;
                Call(c, "OnEnable");
            }
        }

        internal static void ComponentAdded(Component c)
        {
            if (deferDepth > 0) deferredComponents.Add(c);
            else if (c.gameObject.activeInHierarchy) Awaken(c);
        }

        internal static void ActivationChanged(GameObject go, bool wasActive)
        {
            if (deferDepth > 0 || go.destroyed) return;
            bool now = go.activeInHierarchy;
            if (!wasActive && now) Activate(go);
            else if (wasActive && !now) Deactivate(go);
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (deferDepth > 0 || b.destroyed || !b.gameObject.activeInHierarchy) return;
            if (b.enabled) Awaken(b);
            else if (b.enableCalled) { b.enableCalled = false; Call(b, "OnDisable"); }
        }

        internal static void Frame()
        {
            frame++;
            foreach (var b in Behaviours().Where(b => !b.started).ToList())
            {
                if (!b.isActiveAndEnabled || b.destroyed) continue;
                b.started = true;
                Call(b, "Start");
            }
            UnityEngine.EventSystems.EventSystem.ProcessPointer();
            foreach (var b in Behaviours().ToList()) if (b.started && b.isActiveAndEnabled && !b.destroyed) Call(b, "Update");
            // Unity sends trigger messages in its physics step before Update, while here they come
            // after Update, and no FixedUpdate is sent.
            RunTriggers();
            RunInvokes();
            RunCoroutines(false);
            foreach (var b in Behaviours().ToList()) if (b.started && b.isActiveAndEnabled && !b.destroyed) Call(b, "LateUpdate");
            UnityHost.GUIShown.Clear();
            // OnGUI is called once a frame here, while Unity calls it several times a frame, once
            // for each GUI event such as layout and repaint.
            foreach (var b in Behaviours().ToList()) if (b.started && b.isActiveAndEnabled && !b.destroyed) Call(b, "OnGUI");
            RunCoroutines(true);
            ProcessDestroy();
        }

        // Overlapping 2D colliders get OnTriggerEnter2D, OnTriggerStay2D and OnTriggerExit2D with the other collider.
        static HashSet<KeyValuePair<Collider2D, Collider2D>> touching = new HashSet<KeyValuePair<Collider2D, Collider2D>>();
        static void RunTriggers()
        {
            // Each ordered pair of enabled colliders whose boxes overlap is reported here, so each
            // side gets its own message, even two colliders on one object, with no Rigidbody2D or
            // isTrigger needed, unlike Unity, which requires both.
            var colliders = Object.FindObjectsOfType<Collider2D>().Where(c => c.enabled).ToArray();
            var now = new HashSet<KeyValuePair<Collider2D, Collider2D>>();
            for (int i = 0; i < colliders.Length; i++)
                for (int j = 0; j < colliders.Length; j++)
                    if (i != j && Overlap(colliders[i].bounds, colliders[j].bounds))
                        now.Add(new KeyValuePair<Collider2D, Collider2D>(colliders[i], colliders[j]));
            foreach (var pair in now)
                if (pair.Key.gameObject.activeInHierarchy)
                    Send(pair.Key.gameObject, touching.Contains(pair) ? "OnTriggerStay2D" : "OnTriggerEnter2D", pair.Value);
            foreach (var pair in touching)
                if (!now.Contains(pair) && pair.Key && pair.Key.gameObject.activeInHierarchy)
                    Send(pair.Key.gameObject, "OnTriggerExit2D", pair.Value);
            touching = now;
        }
        static bool Overlap(Bounds a, Bounds b)
        {
            // Only the axis-aligned boxes are compared, so a rotated box touches wherever its
            // enclosing box does, unlike Unity's test of the real shapes.
            return a.min.x <= b.max.x && b.min.x <= a.max.x && a.min.y <= b.max.y && b.min.y <= a.max.y;
        }

        static IEnumerable<MonoBehaviour> Behaviours()
        {
            return SceneObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>());
        }

        // ---- reflection calls and messages ----
        static MethodInfo[] Methods(Type type, string name)
        {
            string key = type.FullName + "::" + name;
            MethodInfo[] found;
            if (methodCache.TryGetValue(key, out found)) return found;
            var list = new List<MethodInfo>();
            for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsAbstract && !list.Any(o => o.GetBaseDefinition() == m.GetBaseDefinition() && SameParams(o, m)))
                        list.Add(m);
            return methodCache[key] = list.ToArray();
        }
        static bool SameParams(MethodInfo a, MethodInfo b)
        {
            return a.GetParameters().Select(p => p.ParameterType).SequenceEqual(b.GetParameters().Select(p => p.ParameterType));
        }

        internal static MethodInfo FindMethod(Type type, string name, object value)
        {
            var methods = Methods(type, name);
            return methods.FirstOrDefault(m => m.GetParameters().Length == 1 && value != null && m.GetParameters()[0].ParameterType.IsInstanceOfType(value))
                ?? methods.FirstOrDefault(m => m.GetParameters().Length == 0)
                ?? methods.FirstOrDefault(m => m.GetParameters().Length == 1 && value == null);
        }

        static void Call(Component c, string name)
        {
            var m = FindMethod(c.GetType(), name, null);
            if (m != null && m.GetParameters().Length == 0) Invoke(c, m, null);
        }

        static void Invoke(Component c, MethodInfo m, object value)
        {
            try
            {
                var args = m.GetParameters().Length == 0 ? null : new[] { value ?? Default(m.GetParameters()[0].ParameterType) };
                var result = m.Invoke(c, args);
                if (result is IEnumerator && c is MonoBehaviour) StartCoroutine((MonoBehaviour)c, (IEnumerator)result, m.Name);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
        }
        static object Default(Type t) { return t.IsValueType ? Activator.CreateInstance(t) : null; }

        internal static bool Send(GameObject go, string name, object value)
        {
            bool received = false;
            foreach (var c in go.components.OfType<MonoBehaviour>().ToArray())
            {
                if (c.destroyed) continue;
                var m = FindMethod(c.GetType(), name, value);
                if (m == null) continue;
                received = true;
                Invoke(c, m, value);
            }
            return received;
        }

        // ---- coroutines ----
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName = null)
        {
            if (routine == null) return null;
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { Owner = owner, Routine = routine, MethodName = methodName };
            c.stack.Push(routine);
            coroutines.Add(c);
            Advance(c);
            return c;
        }

        internal static void StopCoroutine(MonoBehaviour owner, Func<Coroutine, bool> match)
        {
            foreach (var c in coroutines.Where(c => c.Owner == (object)owner && match(c)).ToList()) Finish(c);
        }

        static void Finish(Coroutine c) { c.Finished = true; coroutines.Remove(c); }

        static void Advance(Coroutine c)
        {
            c.Frame = frame;
            c.Waiting = null;
            while (!c.Finished)
            {
                var top = c.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); Finish(c); return; }
                if (c.Finished) return;
                if (!more)
                {
                    c.stack.Pop();
                    if (c.stack.Count == 0) { Finish(c); return; }
                    continue;
                }
                var current = top.Current;
                if (current is IEnumerator) { c.stack.Push((IEnumerator)current); continue; }
                c.Waiting = current;
                if (current is WaitForSeconds) c.WaitUntilTime = Time.time + ((WaitForSeconds)current).seconds;
                return;
            }
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (var c in coroutines.ToList())
            {
                if (c.Finished) continue;
                if (c.Owner.destroyed) { Finish(c); continue; }
                if (c.Frame == frame && !(endOfFrame && c.Waiting is WaitForEndOfFrame)) continue;
                if (endOfFrame != c.Waiting is WaitForEndOfFrame) continue;
                if (c.Waiting is WaitForSeconds && Time.time < c.WaitUntilTime) continue;
                if (c.Waiting is Coroutine && !((Coroutine)c.Waiting).Finished) continue;
                Advance(c);
            }
        }

        // ---- Invoke ----
        internal static void Invoke(MonoBehaviour owner, string method, float time, float repeat)
        {
            invokes.Add(new InvokeRecord { Owner = owner, Method = method, Due = Time.time + time, Repeat = repeat });
        }
        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            invokes.RemoveAll(i => i.Owner == (object)owner && (method == null || i.Method == method));
        }
        internal static bool IsInvoking(MonoBehaviour owner, string method)
        {
            return invokes.Any(i => i.Owner == (object)owner && (method == null || i.Method == method));
        }
        static void RunInvokes()
        {
            foreach (var i in invokes.Where(i => i.Due <= Time.time).ToList())
            {
                if (!invokes.Contains(i)) continue;
                if (i.Owner.destroyed) { invokes.Remove(i); continue; }
                if (i.Repeat > 0) i.Due += i.Repeat; else invokes.Remove(i);
                var m = FindMethod(i.Owner.GetType(), i.Method, null);
                if (m != null) Invoke(i.Owner, m, null);
                else Debug.LogError("Trying to Invoke method: " + i.Owner.GetType().Name + "." + i.Method + " couldn't be called.");
            }
        }

        // ---- Destroy ----
        internal static void Destroy(Object obj, float t)
        {
            if (obj != null) pendingDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
        }

        static void ProcessDestroy()
        {
            foreach (var p in pendingDestroy.Where(p => p.Value <= Time.time).ToList())
            {
                pendingDestroy.Remove(p);
                DestroyNow(p.Key);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.destroyed) return;
            var go = obj as GameObject;
            if (go != null)
            {
                if (go.activeInHierarchy) Deactivate(go);
                DestroyTree(go);
                if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
                return;
            }
            var c = obj as Component;
            if (c != null)
            {
                // Destroying a Transform here destroys its whole GameObject, while Unity refuses
                // and logs an error instead.
                if (c is Transform) { DestroyNow(c.gameObject); return; }
                if (c.enableCalled) { c.enableCalled = false; Call(c, "OnDisable"); }
                if (c.awoken) Call(c, "OnDestroy");
                if (c is MonoBehaviour) { StopCoroutine((MonoBehaviour)c, r => true); CancelInvoke((MonoBehaviour)c, null); }
                c.gameObject.components.Remove(c);
                c.destroyed = true;
                return;
            }
            obj.destroyed = true;
        }

        // As in Unity, the tree's components still reach each other from their OnDestroy: all are called
        // first (children before parents), then all are marked destroyed.
        static void DestroyTree(GameObject go)
        {
            var tree = new List<GameObject>();
            CollectTree(go, tree);
            foreach (var c in tree.SelectMany(g => g.components.ToArray()))
            {
                if (c.awoken) Call(c, "OnDestroy");
                if (c is MonoBehaviour) { StopCoroutine((MonoBehaviour)c, r => true); CancelInvoke((MonoBehaviour)c, null); }
            }
            foreach (var g in tree)
            {
                foreach (var c in g.components) c.destroyed = true;
                g.destroyed = true;
                objects.Remove(g);
                assets.Remove(g);
            }
        }

        static void CollectTree(GameObject go, List<GameObject> tree)
        {
            foreach (var child in go.transform.children.ToArray()) CollectTree(child.gameObject, tree);
            tree.Add(go);
        }

        // ---- Instantiate ----
        internal static Object Instantiate(Object original, Transform parent, bool worldPositionStays)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            var sourceGo = original as GameObject ?? (original as Component)?.gameObject;
            if (sourceGo == null)
            {
                var copy = original.MemberwiseCopy();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<object, object>();
            GameObject clone = null;
            Deferred(() =>
            {
                clone = CloneTree(sourceGo, map);
                clone.name = sourceGo.name + "(Clone)";
                foreach (var pair in map.ToList())
                    if (pair.Key is Component) CopyFields((Component)pair.Key, (Component)pair.Value, map);
                if (parent != null) clone.transform.SetParent(parent, worldPositionStays);
            });
            return original is GameObject ? clone : (Object)map[original];
        }

        static GameObject CloneTree(GameObject src, Dictionary<object, object> map)
        {
            var dst = new GameObject(src.name);
            dst.isActive = src.isActive;
            dst.layer = src.layer;
            map[src] = dst;
            foreach (var c in src.components)
            {
                var dc = c is Transform && !(c is RectTransform) ? dst.transform : dst.AddComponentRaw(c.GetType());
                map[c] = dc;
            }
            var t = dst.transform;
            t.localPosition = src.transform.localPosition;
            t.localRotation = src.transform.localRotation;
            t.localScale = src.transform.localScale;
            foreach (var child in src.transform.children) CloneTree(child.gameObject, map).transform.SetParent(t, false);
            return dst;
        }

        static bool IsEngineType(Type t) { return t.Assembly == typeof(Engine).Assembly; }

        static void CopyFields(Component src, Component dst, Dictionary<object, object> map)
        {
            if (src is RectTransform) ((RectTransform)dst).sizeDelta = ((RectTransform)src).sizeDelta;
            if (src is Transform) return;
            if (src is Behaviour) ((Behaviour)dst).SetEnabledRaw(((Behaviour)src).enabled);
            for (var t = src.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (IsEngineType(t) || IsSerialized(f))
                        f.SetValue(dst, Remap(f.GetValue(src), map, 0));
        }

        // A new script's serialized fields read as Unity's serializer gives them: strings empty, arrays and
        // lists empty, serializable objects made.
        internal static void InitSerializedFields(Component c)
        {
            for (var t = c.GetType(); !IsEngineType(t); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (f.GetValue(c) == null && IsSerialized(f) && !typeof(Object).IsAssignableFrom(f.FieldType))
                        f.SetValue(c, f.FieldType == typeof(string) ? string.Empty
                            : f.FieldType.IsArray ? Array.CreateInstance(f.FieldType.GetElementType(), 0)
                            : f.FieldType.IsAbstract || f.FieldType.GetConstructor(Type.EmptyTypes) == null ? null
                            : Activator.CreateInstance(f.FieldType));
        }

        static bool IsSerialized(FieldInfo f)
        {
            if (f.IsInitOnly || f.IsNotSerialized || typeof(Delegate).IsAssignableFrom(f.FieldType)) return false;
            if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) return false;
            return IsSerializableType(f.FieldType);
        }

        static bool IsSerializableType(Type t)
        {
            if (t.IsArray) return IsSerializableType(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return IsSerializableType(t.GetGenericArguments()[0]);
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || IsEngineType(t) || typeof(Delegate).IsAssignableFrom(t)
                || (t.IsSerializable && !t.IsGenericType && !typeof(Delegate).IsAssignableFrom(t));
        }

        static object Remap(object value, Dictionary<object, object> map, int depth)
        {
            if (value == null || value is string || value.GetType().IsPrimitive || value.GetType().IsEnum) return value;
            var obj = value as Object;
            if (obj != null) { object mapped; return map.TryGetValue(obj, out mapped) ? mapped : obj; }
            var call = value as Delegate;
            if (call != null) { object target; return call.Target != null && map.TryGetValue(call.Target, out target) ? Delegate.CreateDelegate(call.GetType(), target, call.Method) : call; }
            var array = value as Array;
            if (array != null)
            {
                var copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++) copy.SetValue(Remap(array.GetValue(i), map, depth), i);
                return copy;
            }
            var type = value.GetType();
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(type);
                foreach (var item in (IList)value) list.Add(Remap(item, map, depth));
                return list;
            }
            // The engine's own objects are shared, but an event is copied with its calls.
            if (depth > 7 || (IsEngineType(type) && !(value is UnityEngine.Events.UnityEventBase)) || !type.IsSerializable) return value;
            var clone = Activator.CreateInstance(type, true);
            for (var t = type; t != null && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (IsSerialized(f) || type.IsValueType) f.SetValue(clone, Remap(f.GetValue(value), map, depth + 1));
            return clone;
        }
    }
}
