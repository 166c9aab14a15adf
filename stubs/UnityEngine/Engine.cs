// Stand-in for the Unity player loop: holds the loaded scene's objects, runs Awake, Start, Update,
// coroutines, Invoke, 2D trigger overlaps and OnGUI each frame, destroys at the end of the frame
// and loads scenes through builders that the host registers by name. Not part of Unity's API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        private static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<KeyValuePair<float, Object>> destroyQueue = new List<KeyValuePair<float, Object>>();
        private static readonly List<Tuple<MonoBehaviour, string, float>> invokes = new List<Tuple<MonoBehaviour, string, float>>();
        private static readonly HashSet<Tuple<Collider2D, Collider2D>> touching = new HashSet<Tuple<Collider2D, Collider2D>>();
        private static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        private static readonly Dictionary<Tuple<Type, string>, MethodInfo> messages = new Dictionary<Tuple<Type, string>, MethodInfo>();
        private static List<Component> deferredAwake;
        internal static string pendingLevel;

        /// <summary>While true, new GameObjects are prefabs: outside the scene, never awoken.</summary>
        public static bool BuildingPrefab;
        public static bool QuitRequested;

        public static void RegisterScene(string sceneName, Action builder) { builders[sceneName] = builder; }

        /// <summary>Clears everything, as a fresh start of the player.</summary>
        public static void Reset()
        {
            foreach (GameObject g in objects.ToList()) DestroyNow(g);
            objects.Clear(); coroutines.Clear(); destroyQueue.Clear(); invokes.Clear(); touching.Clear();
            pendingLevel = null; QuitRequested = false; deferredAwake = null;
            SceneLoaded = null; ExceptionThrown = null; Debug.ClearListeners();
            Time.Reset(); Input.Clear(); GUI.Reset(); PlayerPrefs.Load();
            Application.loadedLevelName = "";
            Screen.showCursor = true;
        }

        /// <summary>Loads a scene now: tells the host, drops what is not kept, builds the scene, then wakes it.</summary>
        public static void LoadScene(string sceneName)
        {
            Action builder;
            if (!builders.TryGetValue(sceneName, out builder))
            {
                throw new ArgumentException("Scene '" + sceneName + "' is not registered");
            }
            if (SceneLoaded != null) SceneLoaded(sceneName);
            foreach (GameObject g in objects.ToList())
            {
                if (!g.destroyed && g.transform.parent == null && !g.keepOnLoad) DestroyNow(g);
            }
            touching.Clear();
            Application.loadedLevelName = sceneName;
            deferredAwake = new List<Component>();
            try
            {
                builder();
            }
            finally
            {
                List<Component> toWake = deferredAwake;
                deferredAwake = null;
                foreach (Component c in toWake)
                {
                    if (c.gameObject.activeInHierarchy) Safe(() => Awake(c));
                }
            }
        }

        public static event Action<string> SceneLoaded;

        /// <summary>An exception from a script: Unity reports it and goes on with the frame.</summary>
        public static event Action<Exception> ExceptionThrown;

        private static void Safe(Action call)
        {
            try
            {
                call();
            }
            catch (Exception e)
            {
                // With no ExceptionThrown listener, the exception escapes and ends the rest of the
                // frame in this stub, unlike Unity, which logs a script's exception and carries on
                // with the other scripts.
                if (ExceptionThrown == null) throw;
                ExceptionThrown(e);
            }
        }

        internal static void Register(GameObject g) { objects.Add(g); }
        internal static IEnumerable<GameObject> AllObjects() { return objects.Where(g => !g.destroyed); }
        /// <summary>The scene's active objects, for the host to show.</summary>
        public static List<GameObject> ActiveObjects() { return objects.Where(g => g.activeInHierarchy).ToList(); }

        internal static void Awake(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null || mb.awoken || c.destroyed) return;
            if (deferredAwake != null) { deferredAwake.Add(c); return; }
            mb.awoken = true;
            Send(mb, "Awake");
        }

        internal static void AwakeTree(GameObject g)
        {
            foreach (Component c in g.components.ToList()) Awake(c);
            foreach (Transform child in g.transform)
            {
                if (child.gameObject.activeSelf) AwakeTree(child.gameObject);
            }
        }

        internal static MethodInfo FindMessage(Type type, string name)
        {
            Tuple<Type, string> key = Tuple.Create(type, name);
            MethodInfo found;
            if (messages.TryGetValue(key, out found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name);
                if (found != null) break;
            }
            messages[key] = found;
            return found;
        }

        /// <summary>Calls a message by name on one behaviour, if it declares it.</summary>
        public static object Send(MonoBehaviour mb, string message, params object[] args)
        {
            MethodInfo m = FindMessage(mb.GetType(), message);
            if (m == null) return null;
            object[] callArgs = m.GetParameters().Length == 0 ? null : args;
            object result;
            try
            {
                result = m.Invoke(mb, callArgs);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
            if (result is IEnumerator routine) mb.StartCoroutine(routine);
            return result;
        }

        /// <summary>Sends a message to every active behaviour on an object, as a click or trigger does.</summary>
        public static void SendToObject(GameObject g, string message, params object[] args)
        {
            foreach (MonoBehaviour mb in g.GetComponents<MonoBehaviour>())
            {
                if (mb.isActiveAndEnabled || message.StartsWith("OnTrigger")) Safe(() => Send(mb, message, args));
            }
        }

        private static List<MonoBehaviour> LiveBehaviours()
        {
            return objects.Where(g => !g.destroyed && g.activeInHierarchy)
                .SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
        }

        /// <summary>Runs one frame of the given real seconds.</summary>
        public static void Step(float seconds)
        {
            Time.Advance(seconds);
            foreach (MonoBehaviour mb in LiveBehaviours())
            {
                if (!mb.started && mb.isActiveAndEnabled && !mb.destroyed)
                {
                    mb.started = true;
                    Safe(() => Send(mb, "Start"));
                }
            }
            // the pass updates those enabled when it began; one enabled during it waits a frame
            foreach (MonoBehaviour mb in LiveBehaviours().Where(mb => mb.isActiveAndEnabled).ToList())
            {
                if (mb.started && mb.isActiveAndEnabled && !mb.destroyed) Safe(() => Send(mb, "Update"));
            }
            RunInvokes();
            RunCoroutines();
            RunTriggers();
            GUI.BeginFrame();
            foreach (MonoBehaviour mb in LiveBehaviours())
            {
                if (mb.started && mb.isActiveAndEnabled && !mb.destroyed) Safe(() => Send(mb, "OnGUI"));
            }
            GUI.EndFrame();
            EndOfFrame();
            Input.Clear();
        }

        private static void EndOfFrame()
        {
            foreach (KeyValuePair<float, Object> d in destroyQueue.ToList())
            {
                if (d.Key <= Time.time)
                {
                    destroyQueue.Remove(d);
                    DestroyNow(d.Value);
                }
            }
            objects.RemoveAll(g => g.destroyed);
            if (pendingLevel != null)
            {
                string level = pendingLevel;
                pendingLevel = null;
                Safe(() => LoadScene(level));
            }
        }

        internal static void QueueDestroy(Object o, float delay)
        {
            destroyQueue.Add(new KeyValuePair<float, Object>(Time.time + delay, o));
        }

        internal static void DestroyNow(Object o)
        {
            // Destroying here only marks objects and detaches them; this stub sends no OnDisable
            // or OnDestroy message, unlike Unity, which calls both on the destroyed behaviours.
            if (o is null || o.destroyed) return;
            if (o is GameObject g)
            {
                foreach (Transform child in g.transform) DestroyNow(child.gameObject);
                foreach (Component c in g.components) c.destroyed = true;
                g.destroyed = true;
                if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
            }
            else if (o is Transform t)
            {
                DestroyNow(t.gameObject);
            }
            else
            {
                o.destroyed = true;
                if (o is Component c) c.gameObject.components.Remove(c);
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine co = new Coroutine(owner, routine);
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine co in coroutines)
            {
                if (co.owner == owner) co.done = true;
            }
        }

        private static void RunCoroutines()
        {
            foreach (Coroutine co in coroutines.ToList())
            {
                if (co.done || co.owner.destroyed || !co.owner.gameObject.activeInHierarchy)
                {
                    coroutines.Remove(co);
                    continue;
                }
                if (Ready(co)) Safe(() => Advance(co));
            }
            coroutines.RemoveAll(co => co.done);
        }

        private static bool Ready(Coroutine co)
        {
            object w = co.waitingOn;
            if (w is float until) return Time.time >= until;
            if (w is Coroutine inner) return inner.done;
            return true;
        }

        private static void Advance(Coroutine co)
        {
            while (co.stack.Count > 0 && !co.done)
            {
                IEnumerator top = co.stack.Peek();
                if (!top.MoveNext())
                {
                    co.stack.Pop();
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested)
                {
                    co.stack.Push(nested);
                    continue;
                }
                if (y is WaitForSeconds wait) co.waitingOn = Time.time + wait.seconds;
                else co.waitingOn = y is Coroutine ? y : null;
                return;
            }
            co.done = true;
        }

        internal static void Invoke(MonoBehaviour mb, string method, float delay)
        {
            invokes.Add(Tuple.Create(mb, method, Time.time + delay));
        }


        private static void RunInvokes()
        {
            foreach (Tuple<MonoBehaviour, string, float> i in invokes.ToList())
            {
                if (i.Item3 > Time.time) continue;
                invokes.Remove(i);
                if (i.Item1) Safe(() => Send(i.Item1, i.Item2));
            }
        }

        private static void RunTriggers()
        {
            List<Collider2D> colliders = objects.Where(g => !g.destroyed && g.activeInHierarchy)
                .SelectMany(g => g.GetComponents<Collider2D>()).Where(c => c.enabled).ToList();
            HashSet<Tuple<Collider2D, Collider2D>> now = new HashSet<Tuple<Collider2D, Collider2D>>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    // as with Unity's static triggers, two triggers alone do not meet
                    if (colliders[i].isTrigger && colliders[j].isTrigger) continue;
                    // Any overlapping pair, except two triggers, produces OnTrigger messages here,
                    // including two non-trigger colliders, and no Rigidbody2D is needed. In Unity,
                    // trigger messages need at least one collider to be a trigger and a
                    // Rigidbody2D on one side, and two solid colliders produce collision messages
                    // instead.
                    if (colliders[i].bounds.Intersects(colliders[j].bounds)) now.Add(Tuple.Create(colliders[i], colliders[j]));
                }
            }
            foreach (Tuple<Collider2D, Collider2D> pair in now)
            {
                string message = touching.Contains(pair) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
                SendToObject(pair.Item1.gameObject, message, pair.Item2);
                SendToObject(pair.Item2.gameObject, message, pair.Item1);
            }
            foreach (Tuple<Collider2D, Collider2D> pair in touching.Where(p => !now.Contains(p)).ToList())
            {
                if (pair.Item1) SendToObject(pair.Item1.gameObject, "OnTriggerExit2D", pair.Item2);
                if (pair.Item2) SendToObject(pair.Item2.gameObject, "OnTriggerExit2D", pair.Item1);
            }
            touching.Clear();
            touching.UnionWith(now);
        }

        /// <summary>Copies an object with its components and children, as Instantiate does.</summary>
        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            GameObject source = original is Component comp ? comp.gameObject : (GameObject)original;
            Dictionary<object, object> map = new Dictionary<object, object>();
            List<Component> wake = deferredAwake;
            deferredAwake = new List<Component>();
            bool prefabMode = BuildingPrefab;
            BuildingPrefab = false;
            GameObject copy = CopyTree(source, null, map);
            BuildingPrefab = prefabMode;
            foreach (Component c in map.Values.OfType<Component>()) Remap(c, map);
            copy.name = source.name + "(Clone)";
            if (position.HasValue) copy.transform.position = position.Value;
            if (rotation.HasValue) copy.transform.rotation = rotation.Value;
            List<Component> toWake = deferredAwake;
            deferredAwake = wake;
            foreach (Component c in toWake)
            {
                if (c.gameObject.activeInHierarchy) Awake(c);
            }
            return original is Component ? (Object)map[original] : copy;
        }

        private static GameObject CopyTree(GameObject source, Transform parent, Dictionary<object, object> map)
        {
            GameObject copy = new GameObject(source.name);
            copy.tag = source.tag;
            copy.layer = source.layer;
            copy.SetActive(source.activeSelf);
            map[source] = copy;
            foreach (Component c in source.components)
            {
                Component cc;
                if (c is Transform t)
                {
                    cc = copy.transform;
                    copy.transform.localPosition = t.localPosition;
                    copy.transform.localScale = t.localScale;
                    copy.transform.localRotation = t.localRotation;
                }
                else
                {
                    // MemberwiseClone copies every field, private and non-serialized ones
                    // included. Unity's Instantiate copies only serialized fields and leaves the
                    // others at their defaults.
                    cc = (Component)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, null);
                    cc.gameObject = copy;
                    if (cc is MonoBehaviour mb) { mb.awoken = false; mb.started = false; }
                    copy.components.Add(cc);
                    deferredAwake.Add(cc);
                }
                map[c] = cc;
            }
            copy.transform.SetParent(parent, false);
            foreach (Transform child in source.transform) CopyTree(child.gameObject, copy.transform, map);
            return copy;
        }

        private static void Remap(Component c, Dictionary<object, object> map)
        {
            if (c is Transform) return;
            for (Type t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.Name == "owner") continue;
                    object v = f.GetValue(c);
                    object mapped;
                    if (v != null && map.TryGetValue(v, out mapped)) f.SetValue(c, mapped);
                    else if (v is Array a) f.SetValue(c, a.Clone());
                    else if (v is IList list && v.GetType().IsGenericType) f.SetValue(c, Activator.CreateInstance(v.GetType(), list));
                }
            }
        }
    }
}
