// Stand-in for the Unity engine, which is not rebuilt here: the player loop. The host registers its
// scenes and runs frames at a fixed step; each frame runs Start, the trigger stays, Update, due
// Invoke calls and coroutines, then the destroys, loads and scene change that are due.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float Step = 1f / 60f;
        /// <summary>Seconds that an asynchronous load takes.</summary>
        public const float LoadTime = 0.5f;

        internal sealed class Pending
        {
            internal readonly MonoBehaviour owner;
            internal readonly string method;
            internal readonly IEnumerator routine;
            internal readonly Object target;
            internal double due;

            internal Pending(MonoBehaviour owner, string method, double due) { this.owner = owner; this.method = method; this.due = due; }
            internal Pending(MonoBehaviour owner, IEnumerator routine, double due) { this.owner = owner; this.routine = routine; this.due = due; }
            internal Pending(Object target, double due) { this.target = target; this.due = due; }
            internal bool Due { get { return due <= time + 1e-4; } }
        }

        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Pending> invokes = new List<Pending>();
        internal static readonly List<Pending> coroutines = new List<Pending>();
        static readonly List<Pending> destroys = new List<Pending>();
        static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
        static readonly List<GameObject[]> overlaps = new List<GameObject[]>();
        static readonly Dictionary<int, KeyValuePair<string, Action>> scenes = new Dictionary<int, KeyValuePair<string, Action>>();
        static int? pendingScene;

        /// <summary>Seconds since the run began.</summary>
        public static double time;
        public static int scene = -1;

        public static void Register(int index, string name, Action build)
        {
            scenes[index] = new KeyValuePair<string, Action>(name, build);
        }

        public static int SceneIndex(string name)
        {
            foreach (var s in scenes)
                if (s.Value.Key == name)
                    return s.Key;
            return -1;
        }

        /// <summary>Drops the current scene's objects and builds the one registered under index.</summary>
        public static void Load(int index)
        {
            foreach (GameObject o in objects)
                Drop(o);
            objects.Clear();
            invokes.Clear();
            coroutines.Clear();
            destroys.Clear();
            loads.Clear();
            overlaps.Clear();
            pendingScene = null;
            scene = index;
            Console.WriteLine("load scene " + index + " " + scenes[index].Key);
            scenes[index].Value();
        }

        internal static void LoadLater(int index)
        {
            pendingScene = index;
        }

        internal static void LoadAsync(AsyncOperation operation)
        {
            loads.Add(operation);
        }

        internal static void Destroy(Object obj, float t)
        {
            destroys.Add(new Pending(obj, time + t));
        }

        /// <summary>OnTriggerEnter on both objects, then OnTriggerStay on every frame until Exit.</summary>
        public static bool Enter(GameObject a, GameObject b)
        {
            if (!a.activeSelf || !b.activeSelf)
                return false;
            overlaps.Add(new[] { a, b });
            Trigger("OnTriggerEnter", a, b);
            return true;
        }

        public static void Exit(GameObject a, GameObject b)
        {
            if (overlaps.RemoveAll(o => o[0] == a && o[1] == b || o[0] == b && o[1] == a) > 0)
                Trigger("OnTriggerExit", a, b);
        }

        /// <summary>
        /// Only a gets OnCollisionEnter here, with b in the Collision. Unity sends the message to
        /// both objects.
        /// </summary>
        public static void Hit(GameObject a, GameObject b)
        {
            Send(a, "OnCollisionEnter", new Collision { gameObject = b });
        }

        /// <summary>Runs frames for the given seconds.</summary>
        public static void Run(float seconds)
        {
            for (int n = (int)Math.Round(seconds / Step); n > 0; n--)
                Frame();
        }

        /// <summary>
        /// Every frame lasts exactly Step, 1/60 of a second, and no FixedUpdate runs. Unity's frame
        /// time varies from frame to frame.
        /// </summary>
        public static void Frame()
        {
            time += Step;
            List<MonoBehaviour> live = new List<MonoBehaviour>();
            foreach (GameObject o in objects.ToArray())
                foreach (Component c in o.components.ToArray())
                    if (c is MonoBehaviour mb && o.activeSelf && mb.enabled)
                        live.Add(mb);
            foreach (MonoBehaviour mb in live)
                if (!mb.started && !mb.destroyed)
                {
                    mb.started = true;
                    Guard(() => mb.Call("Start"));
                }
            overlaps.RemoveAll(o => o[0].destroyed || o[1].destroyed || !o[0].activeSelf || !o[1].activeSelf);
            foreach (GameObject[] o in overlaps.ToArray())
                Trigger("OnTriggerStay", o[0], o[1]);
            foreach (MonoBehaviour mb in live)
                if (!mb.destroyed && mb.gameObject.activeSelf && mb.enabled)
                    Guard(() => mb.Call("Update"));
            // Invoke delays here ignore Time.timeScale. In Unity they follow scaled time.
            foreach (Pending p in invokes.ToArray())
                if (p.Due)
                {
                    invokes.Remove(p);
                    if (!p.owner.destroyed)
                        Guard(() => p.owner.Call(p.method));
                }
            foreach (Pending p in coroutines.ToArray())
                if (p.Due)
                {
                    coroutines.Remove(p);
                    Resume(p);
                }
            foreach (Pending p in destroys.ToArray())
                if (p.Due)
                {
                    destroys.Remove(p);
                    if (p.target is GameObject go)
                    {
                        objects.Remove(go);
                        Drop(go);
                    }
                    else if (p.target is Component c)
                    {
                        c.gameObject.components.Remove(c);
                        c.destroyed = true;
                    }
                }
            foreach (AsyncOperation load in loads.ToArray())
            {
                load.progress = Math.Min(1f, load.progress + Step / LoadTime);
                if (load.progress >= 1f)
                {
                    load.isDone = true;
                    pendingScene = load.scene;
                }
            }
            if (pendingScene.HasValue)
                Load(pendingScene.Value);
        }

        /// <summary>Runs a coroutine on to its next yield, unless its script is destroyed.</summary>
        internal static void Resume(Pending p)
        {
            if (p.owner.destroyed)
                return;
            bool more = false;
            Guard(() => more = p.routine.MoveNext());
            if (!more)
                return;
            // The wait is counted here without reading Time.timeScale. Unity's WaitForSeconds runs
            // on scaled time, so there it stalls while timeScale is 0.
            p.due = time + (p.routine.Current is WaitForSeconds w ? w.seconds : Step);
            coroutines.Add(p);
        }

        static void Drop(GameObject o)
        {
            o.destroyed = true;
            foreach (Component c in o.components)
                c.destroyed = true;
        }

        static void Trigger(string message, GameObject a, GameObject b)
        {
            Send(a, message, b.GetComponent<Collider>());
            Send(b, message, a.GetComponent<Collider>());
        }

        /// <summary>
        /// Disabled scripts get no message here. Unity also sends trigger and collision messages to
        /// disabled scripts.
        /// </summary>
        static void Send(GameObject target, string message, object arg)
        {
            foreach (Component c in target.components.ToArray())
                if (c is MonoBehaviour mb && mb.enabled && !mb.destroyed)
                    Guard(() => mb.Call(message, arg));
        }

        /// <summary>A script's exception is printed and the frame goes on, as in Unity.</summary>
        static void Guard(Action call)
        {
            try
            {
                call();
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + (e is TargetInvocationException ? e.InnerException : e));
            }
        }
    }
}
