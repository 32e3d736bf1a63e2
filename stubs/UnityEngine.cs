// Stand-in for the Unity engine, not the engine: only the members this project's code calls,
// with no rendering and no physics simulation, and one frame loop for the host (Engine.Frame).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static bool operator ==(Vector3 a, Vector3 b) { return a.x == b.x && a.y == b.y && a.z == b.z; }
        public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }

        public override bool Equals(object other) { return other is Vector3 v && this == v; }
        public override int GetHashCode() { return HashCode.Combine(x, y, z); }
        public override string ToString() { return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    public static class Application
    {
        // Unity's per-user data folder; the host points it where it likes.
        public static string persistentDataPath { get; set; } = Directory.GetCurrentDirectory();
    }

    public class Object
    {
        public string name;

        // Copies a prefab with its components; the copy is in the scene.
        public static GameObject Instantiate(GameObject original)
        {
            GameObject copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.transform.position = original.transform.position;
            foreach (Component c in original.components)
                copy.attach((Component)c.MemberwiseClone());
            return copy;
        }
    }

    public class Transform
    {
        public Vector3 position;
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();

        public string tag = "Untagged";
        public Transform transform { get; } = new Transform();

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)attach(new T());
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T found) return found;
            return default;
        }

        internal Component attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            return c;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class ParticleSystem : Component { }

    public class AudioClip : Object { }

    // A speaker stand-in: keeps what it played so a run can show it.
    public class AudioSource : Component
    {
        public readonly List<AudioClip> played = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip, float volumeScale) { played.Add(clip); }
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
        readonly List<Routine> _routines = new List<Routine>();

        public static void print(object message) { Debug.Log(message); }

        // Runs the coroutine at once up to its first yield, then once a frame from the loop.
        public void StartCoroutine(IEnumerator routine)
        {
            Routine r = new Routine(routine);
            if (r.step()) _routines.Add(r);
        }

        internal void send(string message)
        {
            MethodInfo m = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (m != null) m.Invoke(this, null);
        }

        internal void stepRoutines()
        {
            foreach (Routine r in _routines.ToArray())
                if (r.due() && !r.step()) _routines.Remove(r);
        }

        class Routine
        {
            readonly Stack<IEnumerator> _stack = new Stack<IEnumerator>();
            float _wake;
            int _frame;

            public Routine(IEnumerator routine) { _stack.Push(routine); }

            // Not twice in a frame, and not before a WaitForSeconds is over.
            public bool due() { return _frame != Time.frameCount && Time.time >= _wake; }

            // Runs to the next yield: false once the routine is done. A yielded IEnumerator
            // runs nested, to its end, before the routine that yielded it goes on.
            public bool step()
            {
                _frame = Time.frameCount;
                while (_stack.Count > 0)
                {
                    IEnumerator top = _stack.Peek();
                    if (!top.MoveNext()) { _stack.Pop(); continue; }
                    if (top.Current is IEnumerator nested) { _stack.Push(nested); continue; }
                    if (top.Current is WaitForSeconds wait) _wake = Time.time + wait.seconds;
                    return true;
                }
                return false;
            }
        }
    }

    // The host's frame loop, in Unity's order: new components get Start once, then every
    // component gets Update, then the coroutines go on.
    public static class Engine
    {
        public static void Frame(float deltaTime)
        {
            Time.frameCount++;
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject g in GameObject.scene.ToArray())
                foreach (Component c in g.components.ToArray())
                    if (c is MonoBehaviour b) behaviours.Add(b);
            foreach (MonoBehaviour b in behaviours)
                if (!b.started) { b.started = true; b.send("Start"); }
            foreach (MonoBehaviour b in behaviours) b.send("Update");
            foreach (MonoBehaviour b in behaviours) b.stepRoutines();
        }
    }
}
