// Stand-in for Unity's Component, Behaviour, Transform and RectTransform: the hierarchy with world = parent x local (position, rotation, scale).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        [NonSerialized] internal GameObject go;
        [NonSerialized] internal bool awoken, on, queued;

        public GameObject gameObject => go;
        public Transform transform => go.tr;
        public string tag { get => go.tag; set => go.tag = value; }

        public T GetComponent<T>() => go.GetComponent<T>();
        public Component GetComponent(Type type) => go.GetComponent(type);
        public T[] GetComponentsInChildren<T>() => go.GetComponentsInChildren<T>(false);
        public T GetComponentInChildren<T>() => go.GetComponentInChildren<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive) => go.GetComponentsInChildren<T>(includeInactive);

        public void SendMessage(string methodName) => go.SendMessage(methodName);
        public void SendMessage(string methodName, SendMessageOptions options) => go.SendMessage(methodName, options);
        public void SendMessage(string methodName, object value, SendMessageOptions options) => go.SendMessage(methodName, value, options);

        // Engine hooks: the life of a component as the engine sees it.
        internal virtual bool EnabledFlag => true;
        internal virtual void OnAdded() { }
        internal virtual void DoAwake() { }
        internal virtual void DoEnable() { }
        internal virtual void DoDisable() { }
        internal virtual void DoDestroy() { }
    }

    public class Behaviour : Component
    {
        bool enabledFlag = true;

        public bool enabled
        {
            get => enabledFlag;
            set { if (enabledFlag == value) return; enabledFlag = value; Engine.Refresh(this); }
        }

        internal override bool EnabledFlag => enabledFlag;
    }

    public class Transform : Component
    {
        [NonSerialized] internal Transform parentT;
        [NonSerialized] internal List<Transform> children = new List<Transform>();
        Vector3 localPos;
        Quaternion localRot = Quaternion.identity;
        Vector3 localScl = Vector3.one;

        public Vector3 localPosition { get => localPos; set => localPos = value; }
        public Quaternion localRotation { get => localRot; set => localRot = value; }
        public Vector3 localScale { get => localScl; set => localScl = value; }

        public Vector3 position
        {
            get => parentT == null ? localPos : parentT.TransformPoint(localPos);
            set => localPos = parentT == null ? value : parentT.InverseTransformPoint(value);
        }

        public Quaternion rotation
        {
            get => parentT == null ? localRot : parentT.rotation * localRot;
            set => localRot = parentT == null ? value : Geo.Inverse(parentT.rotation) * value;
        }

        /// <summary>
        /// This stub has only a setter for eulerAngles, while Unity's Transform.eulerAngles can
        /// also be read.
        /// </summary>
        public Vector3 eulerAngles { set => rotation = Quaternion.Euler(value); }

        /// <summary>
        /// Here the lossy scale is the component-wise product of the local scales up the chain, and
        /// rotations between levels are ignored. Unity derives it from the full world matrix, so
        /// the two differ under a rotated parent with non-uniform scale.
        /// </summary>
        public Vector3 lossyScale => parentT == null ? localScl : Geo.Mul(parentT.lossyScale, localScl);

        public Vector3 forward
        {
            get => rotation * Vector3.forward;
            set => rotation = Quaternion.LookRotation(value);
        }

        public Vector3 TransformPoint(Vector3 p)
        {
            var local = localPos + localRot * Geo.Mul(localScl, p);
            return parentT == null ? local : parentT.TransformPoint(local);
        }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            var inParent = parentT == null ? p : parentT.InverseTransformPoint(p);
            return Geo.Div(Geo.Inverse(localRot) * (inParent - localPos), localScl);
        }

        public Transform parent { get => parentT; set => SetParent(value); }
        public Transform root => parentT == null ? this : parentT.root;
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        // The world position, rotation and scale stay as they were, as in Unity.
        public void SetParent(Transform p)
        {
            if (p == parentT) return;
            for (var t = p; t != null; t = t.parentT) if (t == this) return;
            var pos = position;
            var rot = rotation;
            var scale = lossyScale;
            parentT?.children.Remove(this);
            parentT = p;
            p?.children.Add(this);
            position = pos;
            rotation = rot;
            localScl = p == null ? scale : Geo.Div(scale, p.lossyScale);
            Engine.RefreshTree(go);
        }

        // Takes the place of the Transform it replaces (AddComponent<RectTransform>).
        internal void TakeOver(Transform old)
        {
            localPos = old.localPos; localRot = old.localRot; localScl = old.localScl;
            parentT = old.parentT;
            children = old.children;
            foreach (var c in children) c.parentT = this;
            if (parentT != null) parentT.children[parentT.children.IndexOf(old)] = this;
        }
    }

    public class RectTransform : Transform
    {
        /// <summary>
        /// In this stub these are plain stored values, so setting them moves nothing. In Unity,
        /// offsetMin and offsetMax change the rectangle's anchored position and size.
        /// </summary>
        public Vector2 offsetMin { get; set; }
        public Vector2 offsetMax { get; set; }
    }
}
