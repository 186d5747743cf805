// Stand-in for the Unity engine, which can't run here: the engine's own part, a frame loop with
// game time, invokes, end-of-frame destruction and a little physics.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>The frame's length times timeScale.</summary>
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale = 1f;
    }

    /// <summary>What the Unity player does around the scripts: it starts, runs frames and calls their messages.</summary>
    public static class Engine
    {
        public const float FrameLength = 0.02f;
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<(GameObject target, float time)> destroys = new List<(GameObject, float)>();
        static readonly HashSet<(GameObject, GameObject)> contacts = new HashSet<(GameObject, GameObject)>();

        internal sealed class Invocation
        {
            public readonly MonoBehaviour target;
            public readonly string method;
            public float time;
            public readonly float repeatRate;

            public Invocation(MonoBehaviour target, string method, float time, float repeatRate)
            {
                this.target = target;
                this.method = method;
                this.time = time;
                this.repeatRate = repeatRate;
            }
        }

        /// <summary>Starts the player: reads PlayerPrefs from the file and begins a new empty scene.</summary>
        public static void Start(string playerPrefsFile)
        {
            PlayerPrefs.Load(playerPrefsFile);
            scene.Clear();
            invokes.Clear();
            destroys.Clear();
            contacts.Clear();
            Time.timeScale = 1f;
            Time.time = 0f;
            Time.deltaTime = 0f;
        }

        /// <summary>Takes the object out of the scene, to stand as a prefab for Instantiate.</summary>
        public static GameObject Prefab(GameObject original)
        {
            scene.Remove(original);
            return original;
        }

        /// <summary>Runs frames for that many seconds, one frame at the least.</summary>
        public static void Run(float seconds)
        {
            for (int frames = Math.Max(1, (int)Math.Round(seconds / FrameLength)); frames > 0; frames--)
            {
                Frame();
            }
        }

        internal static void Destroy(GameObject target, float delay) => destroys.Add((target, Time.time + delay));

        static void Frame()
        {
            Time.deltaTime = FrameLength * Time.timeScale;
            Time.time += Time.deltaTime;

            List<MonoBehaviour> fresh = Scripts().Where(s => !s.started).ToList();
            fresh.ForEach(s => Send(s, "Awake"));
            fresh.ForEach(s => { s.started = true; Send(s, "Start"); });

            Physics();

            foreach (MonoBehaviour script in Scripts().Where(s => s.started).ToList())
            {
                if (script.gameObject.activeSelf) Send(script, "Update");
            }

            foreach (Invocation invocation in invokes.ToList())
            {
                if (!invokes.Contains(invocation) || invocation.time > Time.time) continue;
                if (invocation.repeatRate > 0f) invocation.time += invocation.repeatRate;
                else invokes.Remove(invocation);
                Send(invocation.target, invocation.method);
            }

            foreach ((GameObject target, float time) destroy in destroys.Where(d => d.time <= Time.time).ToList())
            {
                destroys.Remove(destroy);
                scene.Remove(destroy.target);
                invokes.RemoveAll(i => i.target.gameObject == destroy.target);
            }
        }

        static IEnumerable<MonoBehaviour> Scripts() => scene.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>());

        /// <summary>
        /// Velocity moves each Rigidbody; two Rigidbodies that come within one unit of each other
        /// each get OnCollisionEnter once for that contact.
        /// </summary>
        static void Physics()
        {
            List<Rigidbody> rigidbodies = scene.Where(o => o.activeSelf).Select(o => o.GetComponent<Rigidbody>()).Where(r => r != null).ToList();
            foreach (Rigidbody rigidbody in rigidbodies)
            {
                rigidbody.transform.position += rigidbody.velocity * Time.deltaTime;
            }
            List<GameObject> bodies = rigidbodies.Select(r => r.gameObject).ToList();
            for (int i = 0; i < bodies.Count; i++)
            {
                for (int j = i + 1; j < bodies.Count; j++)
                {
                    Vector3 a = bodies[i].transform.position, b = bodies[j].transform.position;
                    float x = a.x - b.x, y = a.y - b.y, z = a.z - b.z;
                    if (x * x + y * y + z * z >= 1f)
                    {
                        contacts.Remove((bodies[i], bodies[j]));
                    }
                    else if (contacts.Add((bodies[i], bodies[j])))
                    {
                        Collide(bodies[i], bodies[j]);
                        Collide(bodies[j], bodies[i]);
                    }
                }
            }
        }

        static void Collide(GameObject self, GameObject other)
        {
            foreach (MonoBehaviour script in self.components.OfType<MonoBehaviour>().ToList())
            {
                Send(script, "OnCollisionEnter", new Collision { gameObject = other });
            }
        }

        /// <summary>Calls the script's method of that name, private ones too, if it has one.</summary>
        static void Send(MonoBehaviour script, string method, params object[] args)
        {
            MethodInfo found = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            found?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, found.GetParameters().Length == 0 ? null : args, null);
        }
    }
}
