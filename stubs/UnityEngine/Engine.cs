// Stand-in for the Unity engine: the player loop, scenes, input, time and random numbers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The engine's side for the host: scenes and prefabs registered by name, and the player loop,
    /// one frame at a time with the keys held in it.
    /// </summary>
    public static class Engine
    {
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static readonly Dictionary<string, Func<GameObject>> prefabs = new Dictionary<string, Func<GameObject>>();

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly Dictionary<Object, double> doomed = new Dictionary<Object, double>();
        static HashSet<(Collider2D, Collider2D)> pairs = new HashSet<(Collider2D, Collider2D)>();
        static double now;

        internal class Invocation
        {
            public MonoBehaviour target;
            public string method;
            public double due;
            public float repeat;
        }

        /// <summary>Empties the world and builds the first scene.</summary>
        public static void Start(string scene)
        {
            foreach (var g in objects.ToList()) { Kill(g); }
            invokes.Clear();
            doomed.Clear();
            pairs.Clear();
            Input.held.Clear();
            now = 0;
            Load(scene);
        }

        /// <summary>
        /// One frame: trigger messages, Start, Update, due invokes, LateUpdate, then the
        /// end-of-frame destruction and scene change.
        /// </summary>
        public static void Frame(float deltaTime, params KeyCode[] keys)
        {
            Time.deltaTime = deltaTime;
            now += deltaTime;
            Input.before = Input.held;
            Input.held = new HashSet<KeyCode>(keys);
            Triggers();
            Run("Start");
            Run("Update");
            foreach (var i in invokes.Where(i => i.due <= now).ToList())
            {
                if (i.target) { Call(i.target, i.method); }
                if (i.target && i.repeat > 0) { i.due += i.repeat; } else { invokes.Remove(i); }
            }
            Run("LateUpdate");
            foreach (var o in doomed.Where(d => d.Value <= now).Select(d => d.Key).ToList())
            {
                doomed.Remove(o);
                Kill(o);
            }
            if (Application.next != null)
            {
                foreach (var g in objects.Where(g => !g.kept).ToList()) { Kill(g); }
                Load(Application.next);
            }
        }

        static void Load(string scene)
        {
            Application.next = null;
            Application.loadedLevelName = scene;
            scenes[scene]();
        }

        static void Run(string message)
        {
            foreach (var g in objects.ToList())
            {
                foreach (var c in g.components.ToList())
                {
                    // Start uma vez, antes do primeiro Update; so em objetos ativos
                    if (g.activeSelf && c is Behaviour b && b.enabled && (message == "Start") != b.started)
                    {
                        b.started = true;
                        Call(b, message);
                    }
                }
            }
        }

        static void Triggers()
        {
            // um objeto novo so entra nos gatilhos depois do seu Start
            var colliders = Active<Collider2D>().Where(c => c.started).ToList();
            var touching = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    if (colliders[i].gameObject != colliders[j].gameObject && colliders[i].Touches(colliders[j])) { touching.Add((colliders[i], colliders[j])); }
                }
            }
            foreach (var (a, b) in touching)
            {
                var message = pairs.Contains((a, b)) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
                Send(a.gameObject, message, b);
                Send(b.gameObject, message, a);
            }
            // saida tambem quando um lado foi desativado ou destruido; so o lado vivo a recebe
            foreach (var (a, b) in pairs.Where(p => !touching.Contains(p)))
            {
                if (a.gameObject) { Send(a.gameObject, "OnTriggerExit2D", b); }
                if (b.gameObject) { Send(b.gameObject, "OnTriggerExit2D", a); }
            }
            pairs = touching;
        }

        internal static IEnumerable<T> Active<T>() => objects.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<T>());

        internal static void Send(GameObject g, string message, params object[] args)
        {
            foreach (var c in g.components.ToList()) { Call(c, message, args); }
        }

        // mensagens chegam tambem a metodos privados, pelo nome
        internal static void Call(Component c, string method, params object[] args)
        {
            var m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null && m.GetParameters().Length == args.Length) { m.Invoke(c, args); }
        }

        internal static void Schedule(MonoBehaviour target, string method, float time, float repeat) =>
            invokes.Add(new Invocation { target = target, method = method, due = now + time, repeat = repeat });

        // vale o prazo mais cedo: chamar de novo a cada quadro nao adia a destruicao
        internal static void Destroy(Object o, float t)
        {
            if (o && !(doomed.TryGetValue(o, out var due) && due <= now + t)) { doomed[o] = now + t; }
        }

        static void Kill(Object o)
        {
            o.destroyed = true;
            if (o is GameObject g)
            {
                objects.Remove(g);
                foreach (var c in g.components) { c.destroyed = true; }
            }
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public enum KeyCode { A, D }

    public static class Input
    {
        internal static HashSet<KeyCode> held = new HashSet<KeyCode>(), before = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => held.Contains(key);

        // so no quadro em que a tecla desce
        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !before.Contains(key);

        // D da +1, A da -1, as duas juntas se anulam
        public static float GetAxisRaw(string axisName) => (GetKey(KeyCode.D) ? 1 : 0) - (GetKey(KeyCode.A) ? 1 : 0);
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static void InitState(int seed) => generator = new System.Random(seed);

        // o limite de cima fica de fora
        public static int Range(int min, int max) => generator.Next(min, max);
    }

    public static class Application
    {
        internal static string next;

        public static string loadedLevelName { get; internal set; }

        // a cena muda no fim do quadro
        public static void LoadLevel(string name) => next = name;
    }

    public static class Resources
    {
        // um prefab novo, fora da cena
        public static Object Load(string path)
        {
            var prefab = Engine.prefabs[path]();
            Engine.objects.Remove(prefab);
            return prefab;
        }
    }
}
