// A stand-in for Unity, the host that can't be had here: scripts, their lifecycle, coroutines and the
// frame loop that a host drives with Engine.Step.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        [NonSerialized] internal bool awake, started;

        /// <summary>
        /// Runs the routine to its first yield; the frame loop resumes it.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine) => new Coroutine(this, routine);

        public void Invoke(string methodName, float time) => StartCoroutine(Later(methodName, time));

        IEnumerator Later(string methodName, float time)
        {
            yield return new WaitForSeconds(time);
            Engine.Call(this, methodName);
        }
    }

    public sealed class Coroutine
    {
        readonly MonoBehaviour owner;
        readonly IEnumerator routine;
        int frame;
        float until;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
            Engine.routines.Add(this);
            Next();
        }

        void Next()
        {
            bool running = false;
            try
            {
                running = routine.MoveNext();
            }
            catch (Exception exception)
            {
                Debug.LogException(exception);
            }
            if (!running)
            {
                Engine.routines.Remove(this);
                return;
            }
            frame = Engine.frameCount;
            until = routine.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
        }

        /// <summary>
        /// Each yield waits at least one frame; a routine whose object is inactive stops, as in Unity.
        /// </summary>
        internal void Resume()
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Engine.routines.Remove(this);
            }
            else if (frame < Engine.frameCount && Time.time >= until && !(routine.Current is WaitUntil wait && !wait.predicate()))
            {
                Next();
            }
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class WaitUntil
    {
        internal readonly Func<bool> predicate;
        public WaitUntil(Func<bool> predicate) => this.predicate = predicate;
    }

    /// <summary>
    /// The loaded scene's roots and the frame loop.
    /// </summary>
    public static class Engine
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        /// <summary>
        /// False while a scene is being built, so that nothing wakes before the whole scene stands.
        /// </summary>
        internal static bool live;

        internal static int frameCount { get; private set; }

        /// <summary>
        /// One frame: typed keys into the focused field, Start where it is due, the host's pointer
        /// events (as Unity's event system handles clicks), every Update, then the coroutines. A scene
        /// load asked for before or during the frame is done before the next one.
        /// </summary>
        public static void Step(Action events = null)
        {
            SceneManager.LoadPending();
            frameCount++;
            Input.Type();
            var behaviours = roots.ToArray().SelectMany(root => root.GetComponentsInChildren<MonoBehaviour>()).ToArray();
            foreach (var behaviour in behaviours.Where(behaviour => !behaviour.started && behaviour.gameObject.activeInHierarchy))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            events?.Invoke();
            foreach (var behaviour in behaviours.Where(behaviour => behaviour.started && behaviour.gameObject.activeInHierarchy))
            {
                Call(behaviour, "Update");
            }
            foreach (var routine in routines.ToArray())
            {
                routine.Resume();
            }
            Input.Release();
            SceneManager.LoadPending();
        }

        /// <summary>
        /// Awake, once, for each script under the object that is now active in the hierarchy.
        /// </summary>
        internal static void Wake(GameObject gameObject)
        {
            if (!live)
            {
                return;
            }
            foreach (var behaviour in gameObject.GetComponentsInChildren<MonoBehaviour>().Where(behaviour => !behaviour.awake))
            {
                behaviour.awake = true;
                Call(behaviour, "Awake");
            }
        }

        /// <summary>
        /// Calls a script's method by name, private or public; what it throws is logged.
        /// </summary>
        internal static void Call(MonoBehaviour behaviour, string name)
        {
            var key = (behaviour.GetType(), name);
            if (!methods.TryGetValue(key, out var method))
            {
                for (var type = key.Item1; method == null && type != typeof(MonoBehaviour); type = type.BaseType)
                {
                    method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                methods[key] = method;
            }
            try
            {
                method?.Invoke(behaviour, null);
            }
            catch (TargetInvocationException exception)
            {
                Debug.LogException(exception.InnerException);
            }
        }
    }
}
