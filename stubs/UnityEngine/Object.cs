// Stand-in for the Unity engine: objects, components and transforms, only as src/ calls them.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // falso para null e para objeto destruido, como "if(filho)"
        public static implicit operator bool(Object o) => o != null && !o.destroyed;

        // a destruicao espera o fim do quadro, ou os segundos dados
        public static void Destroy(Object obj, float t = 0) => Engine.Destroy(obj, t);

        public static void DontDestroyOnLoad(Object target)
        {
            // A component passed here is ignored, unlike Unity, which keeps that component's
            // GameObject.
            if (target is GameObject g) { g.kept = true; }
        }

        /// <summary>Copies the object with its components and their field values into the scene.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name) { tag = original.tag };
            copy.components.Clear();
            // Each component is a shallow field copy, so fields that referred to the original's
            // own objects still point there. Unity points such references at the copy instead.
            foreach (var c in original.components) { copy.Add(c.Copy()); }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            Add(new Transform());
            Engine.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];

        /// <summary>
        /// No OnEnable or OnDisable is sent, unlike Unity.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>()
        {
            foreach (var c in components) { if (c is T t) { return t; } }
            return default;
        }

        public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

        internal Component Add(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            // Awake runs even on an inactive object, unlike Unity, which waits until the object is
            // activated.
            Engine.Call(c, "Awake");
            return c;
        }

        // so objetos ativos e vivos da cena
        public static GameObject Find(string name) => Engine.objects.Find(g => g.activeSelf && g.name == name);

        public void SendMessage(string methodName) => Engine.Send(this, methodName);
    }

    public class Component : Object
    {
        internal bool started;
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal Component Copy()
        {
            var c = (Component)MemberwiseClone();
            c.started = false;
            return c;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message) => System.Console.WriteLine(message);

        public void Invoke(string methodName, float time) => Engine.Schedule(this, methodName, time, 0);

        public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.Schedule(this, methodName, time, repeatRate);

        public void CancelInvoke() => Engine.invokes.RemoveAll(i => i.target == this);
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        Vector3 euler;

        // angulos em graus, guardados entre 0 e 360
        public Vector3 eulerAngles
        {
            get => euler;
            set => euler = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
        }

        public Quaternion rotation
        {
            get => new Quaternion { euler = euler };
            set => eulerAngles = value.euler;
        }

        static float Wrap(float a) => ((a % 360) + 360) % 360;

        // espaco local: gira z, depois x, depois y, como a ordem de Euler da Unity
        public void Translate(Vector3 translation)
        {
            Turn(ref translation.x, ref translation.y, euler.z);
            Turn(ref translation.y, ref translation.z, euler.x);
            Turn(ref translation.z, ref translation.x, euler.y);
            position = position + translation;
        }

        static void Turn(ref float a, ref float b, float degrees)
        {
            double r = degrees * System.Math.PI / 180, c = System.Math.Cos(r), s = System.Math.Sin(r);
            float a2 = (float)(a * c - b * s);
            b = (float)(a * s + b * c);
            a = a2;
        }

        /// <summary>
        /// The angles are added to the stored Euler angles, unlike Unity, which composes the turn
        /// in local space. The two agree when only z turns.
        /// </summary>
        public void Rotate(Vector3 eulers) => eulerAngles = euler + eulers;

        public void LookAt(Transform target) => LookAt(target.position);

        // o eixo z local passa a apontar para o ponto
        public void LookAt(Vector3 worldPosition)
        {
            var d = worldPosition - position;
            double rad = 180 / System.Math.PI;
            eulerAngles = new Vector3((float)(System.Math.Atan2(-d.y, System.Math.Sqrt(d.x * d.x + d.z * d.z)) * rad),
                (float)(System.Math.Atan2(d.x, d.z) * rad));
        }
    }
}
