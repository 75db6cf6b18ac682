// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour) and the part of its player loop that sends the scripts their messages.
// Written from the game's and the host's calls; the engine itself is not rebuilt.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Any non-null reference tests true here; in Unity an object that has been destroyed also
        /// tests false.
        /// </summary>
        public static implicit operator bool(Object o) => (object)o != null;

        /// <summary>Copies a GameObject with its children and components into the scene.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            // Only a GameObject original works, since a component becomes null before Copy; Unity
            // also clones a component's object and returns the copied component. The copy is woken
            // even when inactive, where Unity wakes only an active clone.
            GameObject copy = (original as GameObject).Copy(null);
            copy.name += "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Engine.Wake(copy);
            return copy as T;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.roots.Add(transform);
        }

        public GameObject gameObject => this;

        /// <summary>A root counts only while it is in the scene; a prefab is not.</summary>
        public bool activeInHierarchy => activeSelf && (transform.parent == null
            ? Engine.roots.Contains(transform) : transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            activeSelf = value;
            // Only activation is reported; Unity also sends OnDisable when an object leaves the
            // active hierarchy.
            if (!was && activeInHierarchy)
                Engine.Wake(this);
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// No Awake or OnEnable is sent here, where Unity sends them at once on an active object;
        /// the new script first hears Start on the next frame.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>
        /// An unmatched or undefined tag gives null here, where Unity throws for a tag not defined
        /// in the project; Find below also returns inactive objects, which Unity's Find skips.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) =>
            Engine.All().FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);

        /// <summary>For the host: the scene's object of that name, active or not.</summary>
        public static GameObject Find(string name) => Engine.All().FirstOrDefault(g => g.name == name);

        public void SendMessage(string methodName, object value = null)
        {
            if (activeInHierarchy)
                foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
                    behaviour.Send(methodName, value);
        }

        internal GameObject Copy(Transform parent)
        {
            GameObject copy = (GameObject)MemberwiseClone();
            // Components are copied field by field, so a copied script still refers to the
            // original's objects and shares its lists; Unity points references inside the copied
            // hierarchy at the copies.
            copy.components = components.Select(c => c.Clone(copy)).ToList();
            copy.transform = (Transform)copy.components[0];
            copy.transform.parentTransform = parent;
            copy.transform.children = new List<Transform>();
            (parent?.children ?? Engine.roots).Add(copy.transform);
            foreach (Transform child in transform.children)
                child.gameObject.Copy(copy.transform);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T[] GetComponentsInChildren<T>() => Engine.Tree(gameObject)
            .Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();

        internal Component Clone(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            if (copy is MonoBehaviour behaviour)
            {
                behaviour.awoken = behaviour.started = false;
                behaviour.invokes = new List<(float, string)>();
                behaviour.routines = new List<(IEnumerator, int)>();
            }
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal List<(float due, string method)> invokes = new List<(float, string)>();
        internal List<(IEnumerator routine, int frame)> routines = new List<(IEnumerator, int)>();

        /// <summary>Calls the method after delay seconds of scaled time.</summary>
        public void Invoke(string methodName, float time) => invokes.Add((Time.time + time, methodName));

        /// <summary>Runs to the first yield now, then one step a frame.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            // Whatever is yielded, the routine resumes on the next frame; Unity waits as the
            // yielded instruction asks, for example the given seconds for WaitForSeconds.
            if (routine.MoveNext())
                routines.Add((routine, Time.frameCount));
        }

        public static void print(object message) => Console.WriteLine(message);

        /// <summary>A message: the method of that name, public or not, if the script has one.</summary>
        internal void Send(string methodName, object value = null)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
                return;
            object[] args = null;
            if (method.GetParameters().Length == 1)
            {
                Type type = method.GetParameters()[0].ParameterType;
                args = new[] { value is IConvertible ? Convert.ChangeType(value, type) : value };
            }
            method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }

    /// <summary>The player loop: scene roots, frames, keys, contacts and the pending scene load.</summary>
    internal static class Engine
    {
        internal static List<Transform> roots = new List<Transform>();
        internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static int sceneToLoad = -1;
        internal static bool quit;

        internal static IEnumerable<GameObject> Tree(GameObject g) =>
            new[] { g }.Concat(g.transform.children.ToList().SelectMany(c => Tree(c.gameObject)));

        internal static IEnumerable<GameObject> All() => roots.ToList().SelectMany(r => Tree(r.gameObject));

        /// <summary>An object that became active in the hierarchy: Awake once, then OnEnable.</summary>
        internal static void Wake(GameObject g)
        {
            foreach (MonoBehaviour behaviour in g.components.OfType<MonoBehaviour>().ToList())
            {
                if (!behaviour.awoken)
                {
                    behaviour.awoken = true;
                    behaviour.Send("Awake");
                }
                if (behaviour.enabled)
                    behaviour.Send("OnEnable");
            }
            foreach (Transform child in g.transform.children.ToList())
                if (child.gameObject.activeSelf)
                    Wake(child.gameObject);
        }

        /// <summary>What the physics would send when two active colliders meet.</summary>
        internal static void Contact(GameObject a, GameObject b)
        {
            Collider colliderA = a.GetComponent<Collider>(), colliderB = b.GetComponent<Collider>();
            if (colliderA && colliderB && a.activeInHierarchy && b.activeInHierarchy)
            {
                a.SendMessage("OnTriggerEnter", colliderB);
                b.SendMessage("OnTriggerEnter", colliderA);
            }
        }

        static void Each(Action<MonoBehaviour> action)
        {
            foreach (MonoBehaviour behaviour in All().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
                if (behaviour.enabled && behaviour.gameObject.activeInHierarchy)
                    action(behaviour);
        }

        internal static void Frame()
        {
            Time.deltaTime = Time.timeScale / 60f;
            Time.time += Time.deltaTime;
            Time.frameCount++;
            Each(b => { if (!b.started) { b.started = true; b.Send("Start"); } });
            Each(b => b.Send("Update"));
            Each(b =>
            {
                foreach (var invoke in b.invokes.Where(i => i.due <= Time.time).ToList())
                {
                    b.invokes.Remove(invoke);
                    b.Send(invoke.method);
                }
            });
            Each(b =>
            {
                foreach (var step in b.routines.Where(r => r.frame < Time.frameCount).ToList())
                    if (!step.routine.MoveNext())
                        b.routines.Remove(step);
            });
            Each(b => b.Send("LateUpdate"));
            keys.Clear();
            if (sceneToLoad >= 0)
            {
                int index = sceneToLoad;
                sceneToLoad = -1;
                SceneManagement.SceneManager.LoadScene(index);
                // The new scene's first frame runs its Starts before any input reaches it.
                Frame();
            }
        }
    }
}
