// Stand-in for the Unity engine's own part, for a host (example/) and the tests to drive the
// scripts: the scene, a frame step with a plain physics step, input, clicks and prefabs.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        public static IReadOnlyList<GameObject> objects => scene;

        // A prefab is kept out of the scene: only its clones are found and stepped.
        public static GameObject Prefab(string name)
        {
            var prefab = new GameObject(name);
            scene.Remove(prefab);
            return prefab;
        }

        // Sets a field as the inspector does, public or [SerializeField].
        public static void Set(Object target, string field, object value) =>
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);

        // The button counts as pressed during the next frame.
        public static void Press(string buttonName) => Input.pressed.Add(buttonName);

        public static void Click(GameObject target) => Send(target, "OnMouseDown");

        public static void Reset()
        {
            scene.Clear();
            touching.Clear();
            Input.pressed.Clear();
            Time.time = 0f;
            SceneManager.requested = null;
            Application.quitRequested = false;
        }

        // One frame: Start for new behaviours, FixedUpdate, a physics step, then Update. Returns the
        // build index of a scene that was asked for; the current scene's objects are then gone.
        public static int? Step(float deltaTime = 0.02f)
        {
            Time.deltaTime = Time.fixedDeltaTime = deltaTime;
            Time.time += deltaTime;
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in Behaviours()) Call(behaviour, "FixedUpdate");
            Physics(deltaTime);
            foreach (MonoBehaviour behaviour in Behaviours()) Call(behaviour, "Update");
            Input.pressed.Clear();
            scene.RemoveAll(o => o.destroyed);
            int? loaded = SceneManager.requested;
            if (loaded != null)
            {
                scene.Clear();
                touching.Clear();
                SceneManager.requested = null;
            }
            return loaded;
        }

        // The components of type T on the scene's active objects.
        internal static List<T> Active<T>() where T : Component => Active().Select(o => o.GetComponent<T>()).Where(c => c != null).ToList();

        static IEnumerable<GameObject> Active() => scene.Where(o => o.activeSelf).ToList();

        static List<MonoBehaviour> Behaviours() => Active().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        // Bodies move by their velocity; colliders whose boxes begin to overlap, one of them on an
        // object with a body, get OnTriggerEnter2D with the other's collider.
        static void Physics(float step)
        {
            foreach (Rigidbody2D body in Active<Rigidbody2D>())
                body.transform.position += (Vector3)(body.velocity * step);
            List<Collider2D> colliders = Active<Collider2D>();
            foreach (Collider2D a in colliders)
                foreach (Collider2D b in colliders.Where(c => c != a && (a.GetComponent<Rigidbody2D>() != null || c.GetComponent<Rigidbody2D>() != null)))
                {
                    bool overlap = System.Math.Abs(a.transform.position.x - b.transform.position.x) < (a.size.x + b.size.x) / 2
                        && System.Math.Abs(a.transform.position.y - b.transform.position.y) < (a.size.y + b.size.y) / 2;
                    if (!overlap) touching.Remove((a, b));
                    else if (touching.Add((a, b))) Send(a.gameObject, "OnTriggerEnter2D", b);
                }
        }

        static void Send(GameObject target, string message, params object[] args)
        {
            foreach (MonoBehaviour behaviour in target.components.OfType<MonoBehaviour>().ToList()) Call(behaviour, message, args);
        }

        static void Call(MonoBehaviour behaviour, string message, params object[] args) =>
            behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
    }
}
