// Stand-in of the Unity engine: UnityEngine.Object, the base of every engine object. A destroyed
// object compares equal to null; Instantiate copies a GameObject hierarchy with its components.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class Object
    {
        private string m_name;
        internal bool m_destroyed;

        public string name
        {
            get { return GetName(); }
            set { SetName(value); }
        }

        internal virtual string GetName() { return m_name; }
        internal virtual void SetName(string value) { m_name = value; }

        internal static bool IsAlive(Object o)
        {
            return (object)o != null && !o.m_destroyed;
        }

        public static implicit operator bool(Object o)
        {
            return IsAlive(o);
        }

        public static bool operator ==(Object x, Object y)
        {
            bool xNull = (object)x == null;
            bool yNull = (object)y == null;
            if (xNull && yNull) return true;
            if (yNull) return !IsAlive(x);
            if (xNull) return !IsAlive(y);
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public override bool Equals(object other)
        {
            Object o = other as Object;
            if (other != null && (object)o == null) return false;
            return this == o;
        }

        public override int GetHashCode()
        {
            return RuntimeHelpers.GetHashCode(this);
        }

        public override string ToString()
        {
            return IsAlive(this) ? name + " (" + GetType().FullName + ")" : "null";
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Clone(original, null, false, default(Vector3), default(Quaternion));
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return (T)Clone(original, parent, false, default(Vector3), default(Quaternion));
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)Clone(original, null, true, position, rotation);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            return (T)Clone(original, parent, true, position, rotation);
        }

        // Destroy is deferred to the end of the frame inside EngineHost.Step, immediate outside it.
        public static void Destroy(Object obj)
        {
            if (!IsAlive(obj)) return;
            if (EngineHost.s_inFrame)
            {
                if (!EngineHost.s_pendingDestroy.Contains(obj)) EngineHost.s_pendingDestroy.Add(obj);
            }
            else
            {
                EngineHost.DestroyNow(obj);
            }
        }

        // There is only one scene, so nothing is unloaded.
        public static void DontDestroyOnLoad(Object target)
        {
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            T[] all = FindObjectsOfType<T>();
            return all.Length > 0 ? all[0] : null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> result = new List<T>();
            foreach (GameObject go in EngineHost.s_objects.ToArray())
            {
                if (!IsAlive(go) || !go.activeInHierarchy) continue;
                foreach (Component c in go.m_components)
                {
                    T t = c as T;
                    if ((object)t != null) result.Add(t);
                }
            }
            return result.ToArray();
        }

        private static Object Clone(Object original, Transform parent, bool setWorld, Vector3 position, Quaternion rotation)
        {
            // A null original throws NullReferenceException here; Unity throws ArgumentException.
            GameObject srcRoot = original as GameObject;
            if ((object)srcRoot == null) srcRoot = ((Component)original).gameObject;
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            List<Component> sources = new List<Component>();
            GameObject root = CopyTree(srcRoot, map, sources);
            foreach (Component src in sources)
                CopyFields(src, map[src], map);
            root.name = srcRoot.name + "(Clone)";
            Transform t = root.transform;
            if (parent != null)
            {
                t.m_parent = parent;
                parent.m_children.Add(t);
            }
            if (setWorld)
            {
                t.position = position;
                t.rotation = rotation;
            }
            else if (parent == null)
            {
                t.localPosition = srcRoot.transform.position;
                t.localRotation = srcRoot.transform.rotation;
            }
            EngineHost.RefreshTree(root);
            return original is GameObject ? root : (Object)map[original];
        }

        // Builds the GameObjects, transforms and (still empty) components of the copy.
        private static GameObject CopyTree(GameObject src, Dictionary<object, object> map, List<Component> sources)
        {
            Transform st = src.transform;
            GameObject dst = new GameObject(src.name, st.GetType());
            dst.m_activeSelf = src.m_activeSelf;
            dst.layer = src.layer;
            Transform dt = dst.transform;
            map[src] = dst;
            map[st] = dt;
            dt.localPosition = st.localPosition;
            dt.localRotation = st.localRotation;
            dt.localScale = st.localScale;
            foreach (Component c in src.m_components)
            {
                if (c is Transform) continue;
                Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.m_gameObject = dst;
                Behaviour b = c as Behaviour;
                if ((object)b != null) ((Behaviour)copy).m_enabled = b.m_enabled;
                dst.m_components.Add(copy);
                map[c] = copy;
                sources.Add(c);
            }
            foreach (Transform child in st.m_children)
            {
                GameObject cc = CopyTree(child.gameObject, map, sources);
                cc.transform.m_parent = dt;
                dt.m_children.Add(cc.transform);
            }
            return dst;
        }

        // Fields declared below the engine base classes; [NonSerialized] and readonly fields keep the
        // value the copy's own constructor gave them, as Unity does.
        private static void CopyFields(object src, object dst, Dictionary<object, object> map)
        {
            for (Type t = src.GetType(); t != null && !EngineHost.IsEngineBase(t); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
                    f.SetValue(dst, CopyValue(f.GetValue(src), map));
                }
            }
        }

        // References into the copied hierarchy point at the copies; arrays, lists and [Serializable]
        // classes of the game are copied; anything else (assets, delegates, ...) is shared.
        private static object CopyValue(object v, Dictionary<object, object> map)
        {
            if (v == null) return null;
            object done;
            if (map.TryGetValue(v, out done)) return done;
            if (v is Object || v is string || v is Delegate) return v;
            Type t = v.GetType();
            if (t.IsValueType) return v;
            Array a = v as Array;
            if (a != null)
            {
                Array ca = (Array)a.Clone();
                map[v] = ca;
                if (a.Rank == 1)
                    for (int i = 0; i < a.Length; i++) ca.SetValue(CopyValue(a.GetValue(i), map), i);
                return ca;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)Activator.CreateInstance(t);
                map[v] = list;
                foreach (object e in (IList)v) list.Add(CopyValue(e, map));
                return list;
            }
            if (t.IsDefined(typeof(SerializableAttribute), false) && (t.Namespace == null || !t.Namespace.StartsWith("System")))
            {
                object copy = RuntimeHelpers.GetUninitializedObject(t);
                map[v] = copy;
                for (Type bt = t; bt != null && bt != typeof(object); bt = bt.BaseType)
                    foreach (FieldInfo f in bt.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        f.SetValue(copy, CopyValue(f.GetValue(v), map));
                return copy;
            }
            return v;
        }
    }
}
