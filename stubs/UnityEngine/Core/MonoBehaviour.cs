// Stand-in for Unity's MonoBehaviour, coroutines and yield instructions: messages by name, StartCoroutine/StopCoroutine, Invoke.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator root;
        internal string method;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object wait;
        internal int waitFrame;
        internal double until;
        internal bool done;
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool started;

        internal override void DoAwake() => Engine.Message(this, "Awake");

        internal override void DoEnable()
        {
            Engine.Message(this, "OnEnable");
            if (!started) Engine.AddPendingStart(this);
        }

        // Deactivating the GameObject (not disabling the script) stops its coroutines, as in Unity.
        internal override void DoDisable()
        {
            Engine.Message(this, "OnDisable");
            if (!go.activeInHierarchy) StopAllCoroutines();
        }

        internal override void DoDestroy() => Engine.Message(this, "OnDestroy");

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine, null);
        public Coroutine StartCoroutine(string methodName, object value = null) => Engine.StartCoroutine(this, methodName, value);
        public void StopCoroutine(IEnumerator routine) => Engine.StopCoroutines(this, c => c.root == routine);
        public void StopCoroutine(string methodName) => Engine.StopCoroutines(this, c => c.method == methodName);
        public void StopAllCoroutines() => Engine.StopCoroutines(this, c => true);

        public void Invoke(string methodName, float time) => Engine.invokes.Add(new Engine.Invocation(this, methodName, Engine.now + time));
        public void CancelInvoke() => Engine.invokes.RemoveAll(i => i.Owner == this);
        public void CancelInvoke(string methodName) => Engine.invokes.RemoveAll(i => i.Owner == this && i.Method == methodName);
        public bool IsInvoking(string methodName) => Engine.invokes.Exists(i => i.Owner == this && i.Method == methodName);
    }
}
