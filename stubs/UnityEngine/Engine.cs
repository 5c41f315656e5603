// Part of the plain stand-in for the Unity engine: the frame loop that runs the scripts, and a plain
// 2D contact step in place of Unity's physics. Every body is a circle of radius 0.5; one whose
// gravityScale is not 0 falls a fixed step a frame until it rests on the floor or on a body under it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float radius = 0.5f, floor = -4f, fallStep = 0.1f;

        /// <summary>The objects in the scene, in the order they came in.</summary>
        public static readonly List<GameObject> live = new List<GameObject>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();
        static readonly List<Object> doomed = new List<Object>();

        public static void Add(GameObject gameObject) => live.Add(gameObject);

        internal static void Destroy(Object obj) => doomed.Add(obj);

        /// <summary>Empties the scene and the input.</summary>
        public static void Clear()
        {
            live.Clear();
            started.Clear();
            touching.Clear();
            doomed.Clear();
            Input.axes.Clear();
            Input.spaceDown = false;
        }

        /// <summary>Each frame: Start on new scripts, the contact step, Update, then the destroys.</summary>
        public static void Run(int frames)
        {
            for (int frame = 0; frame < frames; frame++)
            {
                foreach (var script in Scripts().Where(started.Add).ToList())
                    Call(script, "Start");
                Step();
                foreach (var script in Scripts().ToList())
                    Call(script, "Update");
                foreach (var obj in doomed)
                    live.Remove(obj as GameObject);
                doomed.Clear();
                Input.spaceDown = false;
            }
        }

        static IEnumerable<MonoBehaviour> Scripts() => live.SelectMany(o => o.components.OfType<MonoBehaviour>());

        // Unity finds these methods by name, private ones too.
        static void Call(MonoBehaviour script, string method, params object[] args) =>
            script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);

        static void Step()
        {
            var bodies = live.Where(o => o.GetComponent<Rigidbody2D>() != null).ToList();
            var falling = bodies.Where(o => o.GetComponent<Rigidbody2D>().gravityScale != 0);
            foreach (var body in falling.OrderBy(o => o.transform.position.y).ToList())
            {
                var p = body.transform.position;
                float y = Math.Max(p.y - fallStep, Math.Min(p.y, floor + radius));
                foreach (var under in bodies)
                {
                    var q = under.transform.position;
                    float dx = q.x - p.x;
                    if (under != body && q.y < p.y && Math.Abs(dx) < 2 * radius)
                        y = Math.Max(y, Math.Min(p.y, q.y + MathF.Sqrt(4 * radius * radius - dx * dx)));
                }
                body.transform.position = new Vector3(p.x, y, p.z);
            }
            for (int i = 0; i < bodies.Count; i++)
                for (int j = i + 1; j < bodies.Count; j++)
                {
                    GameObject a = bodies[i], b = bodies[j];
                    Vector3 pa = a.transform.position, pb = b.transform.position;
                    float dx = pb.x - pa.x, dy = pb.y - pa.y;
                    if (MathF.Sqrt(dx * dx + dy * dy) > 2 * radius + 1e-4f)
                        touching.Remove((a, b));
                    else if (touching.Add((a, b)))
                    {
                        var point = new Vector2(pa.x + dx / 2, pa.y + dy / 2);
                        Collide(a, b, point);
                        Collide(b, a, point);
                    }
                }
        }

        static void Collide(GameObject self, GameObject other, Vector2 point)
        {
            var collision = new Collision2D { gameObject = other, contacts = new[] { new ContactPoint2D { point = point } } };
            foreach (var script in self.components.OfType<MonoBehaviour>().ToList())
                Call(script, "OnCollisionEnter2D", collision);
        }
    }
}
