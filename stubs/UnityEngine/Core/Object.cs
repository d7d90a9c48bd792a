// Stand-in for Unity's UnityEngine.Object: names, "== null" once destroyed, Instantiate, Destroy, DontDestroyOnLoad, FindObjectsOfType.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        static int lastId;
        [NonSerialized] internal readonly int id = ++lastId;
        [NonSerialized] internal bool destroyed;
        [NonSerialized] string objName = "";

        public string name
        {
            get => this is Component c ? c.gameObject.name : objName;
            set { if (this is Component c) c.gameObject.name = value; else objName = value; }
        }

        static bool Dead(Object o) => o is null || o.destroyed;

        // Unity's rule: a destroyed object equals null; two live objects are equal only if they are the same.
        public static bool operator ==(Object a, Object b) => a is null || b is null ? Dead(a) && Dead(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !Dead(o);

        public static Object Instantiate(Object original) => Clone(original, null, null);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Clone(original, position, rotation);
        public static T Instantiate<T>(T original) where T : Object => (T)Clone(original, null, null);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)Clone(original, position, rotation);

        static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            if (Dead(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is GameObject || original is Component) return Engine.Clone(original, position, rotation);
            var copy = (Object)original.MemberwiseClone();
            copy.objName = original.objName + "(Clone)";
            return copy;
        }

        public static void Destroy(Object obj) => Engine.QueueDestroy(obj);
        public static void DestroyObject(Object obj) => Engine.QueueDestroy(obj);
        public static void DestroyImmediate(Object obj) => Engine.DestroyNow(obj);

        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            // Any GameObject is marked, whether or not it is a root; Unity keeps only root
            // GameObjects, and for a child it logs a warning and keeps nothing.
            if (go != null) go.keepOnLoad = true;
        }

        // Only objects of active GameObjects; the array has the asked element type (callers cast it, e.g. "as GameObject[]").
        public static Object[] FindObjectsOfType(Type type)
        {
            // Types other than GameObject match only components here. Unity also returns other
            // loaded objects, such as materials, so for those types this stub gives an empty
            // array.
            var found = type == typeof(GameObject)
                ? Engine.objects.Where(g => g.activeInHierarchy).Cast<Object>()
                : Engine.comps.Where(c => type.IsInstanceOfType(c) && c.gameObject.activeInHierarchy);
            var list = found.ToList();
            var arr = Array.CreateInstance(type, list.Count);
            for (int i = 0; i < list.Count; i++) arr.SetValue(list[i], i);
            return (Object[])arr;
        }

        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectsOfType(typeof(T)).FirstOrDefault();
    }
}
