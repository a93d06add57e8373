// Stand-in for the Unity engine, not Unity itself: game objects, their components and the messages that the
// engine sends to scripts by name. Positions are world positions; a parent serves FindChild and activity only.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Only a GameObject can be passed here: a component fails the cast with an
        /// InvalidCastException in this stub, while Unity's Destroy also accepts a component and
        /// removes just that one.
        /// </summary>
        public static void Destroy(Object obj) => Engine.Remove((GameObject)obj);

        /// <summary>Copies the object with its components, as a new root of the running scene.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var from = (GameObject)original;
            var copy = new GameObject(from.name + "(Clone)") { tag = from.tag };
            copy.SetActive(from.activeSelf);
            copy.components.Clear();
            // Only the object's own components are copied, and shallowly, so children are not
            // cloned and copied fields still refer to the originals; Unity clones the whole
            // hierarchy and points references inside it at the copies.
            foreach (var component in from.components)
            {
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                if (clone is MonoBehaviour behaviour) behaviour.awoken = behaviour.started = false;
                copy.components.Add(clone);
            }
            copy.transform = copy.GetComponent<Transform>();
            copy.transform.parent = null;
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;
        bool active = true;
        public string tag = "Untagged";
        public Transform transform;

        /// <summary>Creates the object in the running scene, with a Transform.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value) => active = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public static void print(object message) => Debug.Log(message);
        public void StartCoroutine(IEnumerator routine) => Engine.Run(this, routine);
        public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Send(methodName));

        /// <summary>Calls the script's own method of that name, public or private, if it has one.</summary>
        internal object Send(string message, params object[] args)
        {
            var method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : args, null);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Transform parent;

        public Vector3 eulerAngles { set => rotation = Quaternion.Euler(value); }
        public Vector3 up => TransformDirection(new Vector3(0, 1, 0));
        public Vector3 forward => TransformDirection(Vector3.forward);
        public void Translate(Vector3 translation) => position = position + TransformDirection(translation);
        public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position, new Vector3(0, 1, 0));
        public Vector3 TransformDirection(Vector3 direction) => rotation.Rotate(direction);
        public Transform FindChild(string name) => Engine.objects.Select(o => o.transform).FirstOrDefault(t => t.parent == this && t.name == name);
    }
}
