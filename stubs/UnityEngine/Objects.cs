// A stand-in for the Unity engine, which can't be had here: the objects, components and
// coroutines that the game's scripts use, with no rendering, sound device or physics engine.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The base of everything that can be named and destroyed.
    /// </summary>
    public class Object
    {
        public string name;

        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
                GameObject.scene.Remove(gameObject);
        }
    }

    /// <summary>
    /// An object of the current scene that holds components.
    /// </summary>
    public class GameObject : Object
    {
        /// <summary>
        /// The objects of the scene that is loaded; the host fills it and runs them.
        /// </summary>
        public static readonly List<GameObject> scene = new List<GameObject>();

        public string tag = "Untagged";
        public readonly Transform transform;
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)components.Find(c => c is T);
        }

        /// <summary>
        /// Calls the named method, private ones too, on each MonoBehaviour that has it.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components.ToArray())
            {
                MethodInfo method = component is MonoBehaviour
                    ? component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    : null;
                if (method != null)
                    method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    /// <summary>
    /// A part of a GameObject.
    /// </summary>
    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    /// <summary>
    /// A script, with coroutines that resume on the host's clock.
    /// </summary>
    public class MonoBehaviour : Component
    {
        private static readonly List<(MonoBehaviour owner, IEnumerator routine, double due)> running =
            new List<(MonoBehaviour, IEnumerator, double)>();

        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
                running.Add((this, routine, Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0)));
        }

        /// <summary>
        /// Resumes the coroutines whose wait has passed, to the nearest step, and drops those whose
        /// object is no longer in the scene.
        /// </summary>
        public static void ResumeCoroutines()
        {
            var ready = running.FindAll(c => c.due <= Time.time + Time.deltaTime / 2);
            running.RemoveAll(c => ready.Contains(c) || !GameObject.scene.Contains(c.owner.gameObject));
            foreach (var c in ready)
                if (GameObject.scene.Contains(c.owner.gameObject))
                    c.owner.StartCoroutine(c.routine);
        }

        public static void print(object message)
        {
            System.Console.WriteLine(message);
        }
    }

    /// <summary>
    /// The wait that a coroutine yields.
    /// </summary>
    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>
    /// Position, scale and facing of a GameObject.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        private System.Numerics.Quaternion rotation = System.Numerics.Quaternion.Identity;

        /// <summary>
        /// The way the object faces.
        /// </summary>
        public Vector3 forward => Turn(rotation, new Vector3(0, 0, 1));

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            var turn = System.Numerics.Quaternion.CreateFromAxisAngle(
                System.Numerics.Vector3.Normalize(new System.Numerics.Vector3(axis.x, axis.y, axis.z)), angle * System.MathF.PI / 180);
            position = point + Turn(turn, position - point);
            rotation = turn * rotation;
        }

        private static Vector3 Turn(System.Numerics.Quaternion turn, Vector3 v)
        {
            var turned = System.Numerics.Vector3.Transform(new System.Numerics.Vector3(v.x, v.y, v.z), turn);
            return new Vector3(turned.X, turned.Y, turned.Z);
        }
    }

    /// <summary>
    /// A body that the host moves by its velocity each physics step; mass plays no part.
    /// </summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;

        public Vector3 position
        {
            get => transform.position;
            set => transform.position = value;
        }

        public void AddForce(Vector3 force, ForceMode mode)
        {
            velocity = velocity + (mode == ForceMode.VelocityChange ? force : force * Time.deltaTime);
        }

        public void AddForce(float x, float y, float z, ForceMode mode)
        {
            AddForce(new Vector3(x, y, z), mode);
        }
    }

    public enum ForceMode
    {
        Acceleration,
        VelocityChange,
    }

    /// <summary>
    /// The shape that another object touches.
    /// </summary>
    public class Collider : Component
    {
    }

    /// <summary>
    /// What a script is told of a touch.
    /// </summary>
    public class Collision
    {
        public readonly Collider collider;
        public readonly GameObject gameObject;

        public Collision(Collider collider)
        {
            this.collider = collider;
            gameObject = collider.gameObject;
        }
    }

    /// <summary>
    /// A sound; with no sound device, playing it writes a line naming its object.
    /// </summary>
    public class AudioSource : Component
    {
        public float volume = 1;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            System.Console.WriteLine("sound: " + gameObject.name + " plays");
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    /// <summary>
    /// A named material, such as a skybox.
    /// </summary>
    public class Material : Object
    {
    }
}
