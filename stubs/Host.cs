// Stand-in for Unity's engine: the host's part. It holds the scene, runs frames and the scripts'
// lifecycle, and delivers the physics messages, keys and fields that Unity and a scene would give.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();

        /// <summary>Starts from an empty scene, at time 0.</summary>
        public static void Reset()
        {
            objects.Clear();
            Time.time = 0;
            Time.deltaTime = 0;
            Time.timeScale = 1;
            Input.held.Clear();
            Input.down.Clear();
            Input.up.Clear();
            Input.axes.Clear();
            SceneManager.active = 0;
            QualitySettings.level = 0;
            Cursor.lockState = CursorLockMode.None;
        }

        /// <summary>
        /// One frame of the given length: Start where due, Update, then due Invokes and coroutines,
        /// then what is destroyed by now is removed.
        /// </summary>
        public static void Frame(float seconds = 0.02f)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            var scripts = objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            foreach (var b in scripts.Where(b => !b.started && Live(b)))
            {
                b.started = true;
                b.Call("Start");
            }
            foreach (var b in scripts.Where(b => b.started && Live(b)))
                b.Call("Update");
            foreach (var b in scripts.Where(b => !b.destroyed))
                b.RunDue();
            // The scripts destroy only whole GameObjects.
            foreach (var g in objects.Where(g => g.destroyAt <= Time.time).ToList())
            {
                objects.Remove(g);
                g.destroyed = true;
                g.components.ForEach(c => c.destroyed = true);
            }
            Input.down.Clear();
            Input.up.Clear();
        }

        static bool Live(MonoBehaviour b) => !b.destroyed && b.enabled && b.gameObject.activeSelf;

        /// <summary>Frames of the given length until the seconds have passed.</summary>
        public static void Run(float seconds, float frame = 0.02f)
        {
            for (float t = 0; t < seconds - 1e-4f; t += frame) Frame(frame);
        }

        /// <summary>
        /// Delivers a physics message (OnTriggerEnter, OnCollisionEnter, ...) to target's scripts,
        /// with a Collider, or a Collision, of the other object.
        /// </summary>
        public static void Touch(GameObject target, string message, GameObject other) =>
            target.SendMessage(message, message.StartsWith("OnCollision") ? new Collision(other) : other.GetComponent<Collider>() ?? other.AddComponent<BoxCollider>());

        public static void Press(KeyCode key)
        {
            Input.held.Add(key);
            Input.down.Add(key);
        }

        public static void Release(KeyCode key)
        {
            Input.held.Remove(key);
            Input.up.Add(key);
        }

        public static void SetAxis(string axisName, float value) => Input.axes[axisName] = value;

        /// <summary>Sets a field, a private [SerializeField] one too, as a scene would.</summary>
        public static void Set(Component script, string field, object value)
        {
            for (var t = script.GetType(); t != null; t = t.BaseType)
                t.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)?.SetValue(script, value);
        }
    }
}
