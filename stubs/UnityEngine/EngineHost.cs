// Stand-in of the Unity engine: the host's side, which is not Unity API. It keeps the live objects,
// steps a frame (Start, Update, coroutines, LateUpdate, OnGUI, deferred Destroy) and sets the
// mouse, screen, platform and network, and records what the game asked of the device.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        public static readonly List<string> LoadedScenes = new List<string>();
        public static readonly List<string> OpenedUrls = new List<string>();
        public static readonly List<string> LoggedErrors = new List<string>();
        public static int VibrateCount { get; internal set; }

        internal static readonly List<GameObject> s_objects = new List<GameObject>();
        internal static readonly List<Object> s_pendingDestroy = new List<Object>();
        internal static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
        internal static readonly List<AsyncOperation> s_operations = new List<AsyncOperation>();
        internal static bool s_inFrame;
        private static readonly Dictionary<string, MethodInfo> s_messages = new Dictionary<string, MethodInfo>();

        public static void Reset()
        {
            s_inFrame = false;
            foreach (GameObject go in s_objects.ToArray())
                if (!go.m_destroyed && (object)go.transform.m_parent == null) DestroyNow(go);
            foreach (GameObject go in s_objects.ToArray()) DestroyNow(go);
            s_objects.Clear();
            s_pendingDestroy.Clear();
            s_coroutines.Clear();
            s_operations.Clear();
            PlayerPrefs.DeleteAll();
            Time.s_time = 0;
            Time.s_deltaTime = 0f;
            Time.s_unscaledDeltaTime = 0f;
            Time.s_frameCount = 0;
            Input.s_mousePosition = default(Vector3);
            Input.s_button = Input.s_down = Input.s_up = false;
            SetScreen(1080, 1920);
            SetPlatform(RuntimePlatform.OSXEditor);
            SetInternetReachable(true);
            LoadedScenes.Clear();
            OpenedUrls.Clear();
            LoggedErrors.Clear();
            VibrateCount = 0;
            UnityEngine.EventSystems.EventSystem.current = null;
        }

        public static void Step(float deltaTime)
        {
            Time.s_frameCount++;
            Time.s_unscaledDeltaTime = deltaTime;
            Time.s_deltaTime = deltaTime * Time.timeScale;
            Time.s_time += Time.s_deltaTime;
            s_inFrame = true;
            foreach (AsyncOperation op in s_operations.ToArray())
                if (op.allowSceneActivation && op.m_frame < Time.s_frameCount) op.Complete();
            s_operations.RemoveAll(op => op.isDone);

            List<MonoBehaviour> all = new List<MonoBehaviour>();
            foreach (GameObject go in s_objects.ToArray())
                foreach (Component c in go.m_components)
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if ((object)mb != null) all.Add(mb);
                }
            foreach (MonoBehaviour mb in all)
                if (!mb.m_destroyed && mb.m_onEnableCalled && !mb.m_started)
                {
                    mb.m_started = true;
                    mb.CallStart();
                }
            // FixedUpdate is never sent and no physics steps here, unlike Unity, which runs both
            // on its fixed timestep, so Rigidbodies never move on their own.
            SendToRunning(all, "Update");
            foreach (Coroutine c in s_coroutines.ToArray()) c.Tick();
            s_coroutines.RemoveAll(c => c.m_done);
            SendToRunning(all, "LateUpdate");
            // OnGUI is sent once per frame here, while Unity sends it once per GUI event, often
            // several times a frame.
            SendToRunning(all, "OnGUI");
            s_inFrame = false;
            while (s_pendingDestroy.Count > 0)
            {
                Object[] pending = s_pendingDestroy.ToArray();
                s_pendingDestroy.Clear();
                foreach (Object o in pending) DestroyNow(o);
            }
            Input.s_down = Input.s_up = false;
        }

        public static void Steps(int frames, float deltaTime)
        {
            for (int i = 0; i < frames; i++) Step(deltaTime);
        }

        // A press or release makes GetMouseButtonDown(0)/GetMouseButtonUp(0) true for the next frame.
        public static void SetMouse(Vector3 position, bool down)
        {
            Input.s_mousePosition = position;
            if (down && !Input.s_button) Input.s_down = true;
            if (!down && Input.s_button) Input.s_up = true;
            Input.s_button = down;
        }

        public static void SetScreen(int width, int height)
        {
            Screen.s_width = width;
            Screen.s_height = height;
        }

        public static void SetPlatform(RuntimePlatform platform)
        {
            Application.s_platform = platform;
        }

        public static void SetInternetReachable(bool reachable)
        {
            Application.s_reachability = reachable ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
        }

        private static void SendToRunning(List<MonoBehaviour> all, string message)
        {
            foreach (MonoBehaviour mb in all)
                if (!mb.m_destroyed && mb.m_onEnableCalled && mb.m_started) SendLifecycle(mb, message);
        }

        // Re-evaluates Awake/OnEnable/OnDisable below a GameObject whose active state may have changed.
        internal static void RefreshTree(GameObject go)
        {
            if (go.m_destroyed) return;
            foreach (Component c in go.m_components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if ((object)mb != null) mb.UpdateState();
            }
            foreach (Transform child in go.transform.m_children.ToArray())
                RefreshTree(child.m_gameObject);
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.m_destroyed) return;
            GameObject go = obj as GameObject;
            if ((object)go != null)
            {
                DestroyGameObject(go);
                return;
            }
            Component c = obj as Component;
            if ((object)c == null)
            {
                obj.m_destroyed = true;
                return;
            }
            // Destroying a Transform is silently ignored here; Unity refuses it too but logs an
            // error.
            if (c is Transform) return;
            MonoBehaviour mb = c as MonoBehaviour;
            if ((object)mb != null) Shutdown(mb);
            c.m_destroyed = true;
            if ((object)c.m_gameObject != null) c.m_gameObject.m_components.Remove(c);
        }

        // OnDisable for the whole tree, then OnDestroy for the whole tree, then everything is dead.
        private static void DestroyGameObject(GameObject go)
        {
            if (go.m_destroying) return;
            List<GameObject> tree = new List<GameObject>();
            CollectTree(go, tree);
            foreach (GameObject g in tree) g.m_destroying = true;
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject g in tree)
                foreach (Component c in g.m_components)
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if ((object)mb != null) behaviours.Add(mb);
                }
            foreach (MonoBehaviour mb in behaviours)
            {
                mb.StopAllCoroutines();
                if (mb.m_onEnableCalled && !mb.m_destroyed)
                {
                    mb.m_onEnableCalled = false;
                    SendLifecycle(mb, "OnDisable");
                }
            }
            foreach (MonoBehaviour mb in behaviours)
                if (mb.m_awakeCalled && !mb.m_destroyed) SendLifecycle(mb, "OnDestroy");
            foreach (GameObject g in tree)
            {
                foreach (Component c in g.m_components) c.m_destroyed = true;
                g.m_destroyed = true;
                s_objects.Remove(g);
            }
            Transform t = go.transform;
            if ((object)t.m_parent != null) t.m_parent.m_children.Remove(t);
            t.m_parent = null;
        }

        private static void CollectTree(GameObject go, List<GameObject> tree)
        {
            tree.Add(go);
            foreach (Transform child in go.transform.m_children) CollectTree(child.m_gameObject, tree);
        }

        private static void Shutdown(MonoBehaviour mb)
        {
            mb.StopAllCoroutines();
            if (mb.m_onEnableCalled)
            {
                mb.m_onEnableCalled = false;
                SendLifecycle(mb, "OnDisable");
            }
            if (mb.m_awakeCalled) SendLifecycle(mb, "OnDestroy");
        }

        internal static bool IsEngineBase(Type t)
        {
            return t == typeof(MonoBehaviour) || t == typeof(Behaviour) || t == typeof(Component) || t == typeof(Object) || t == typeof(object);
        }

        // The most derived method of that name declared in the game's classes (any access), with no
        // parameter, or up to maxParameters.
        internal static MethodInfo FindMessage(Type type, string name, int maxParameters)
        {
            string key = type.AssemblyQualifiedName + ":" + name + ":" + maxParameters;
            MethodInfo found;
            if (s_messages.TryGetValue(key, out found)) return found;
            for (Type t = type; t != null && !IsEngineBase(t) && found == null; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= maxParameters)
                    {
                        found = m;
                        break;
                    }
            s_messages[key] = found;
            return found;
        }

        internal static object SendLifecycle(MonoBehaviour mb, string message)
        {
            MethodInfo m = FindMessage(mb.GetType(), message, 0);
            return m == null ? null : Invoke(m, mb, null);
        }

        // As in Unity, an exception in a message is logged and the frame goes on.
        internal static object Invoke(MethodInfo m, object target, object[] args)
        {
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                LogException(e.InnerException);
                return null;
            }
        }

        internal static void LogException(Exception e)
        {
            LoggedErrors.Add(e.ToString());
            Console.Error.WriteLine(e);
        }
    }
}
