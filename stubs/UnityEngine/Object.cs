// Stand-in of the Unity engine: objects, components and the scene's object list.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>Copies a game object with all its components into the scene.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation, Transform parent)
        {
            // The copy keeps the original's name and gets no children. Unity appends "(Clone)" to
            // the name and copies the whole hierarchy.
            var copy = new GameObject(original.name) { tag = original.tag };
            copy.activeSelf = original.activeSelf;
            copy.components.Clear();
            foreach (var c in original.components)
            {
                // This is a shallow copy, so list and array fields are shared with the original.
                // Unity gives the copy its own serialized values.
                var clone = (Component)c.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            copy.transform.parent = parent;
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        public static void Destroy(GameObject obj)
        {
            obj.destroyed = true;
            // Removal happens at once here. Unity destroys the object only after the current
            // frame's update loop.
            Engine.objects.Remove(obj);
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool awake, destroyed, shown = true;
        public string tag = "Untagged";
        public bool activeSelf { get; internal set; } = true;
        public Transform transform => (Transform)components[0];

        public GameObject(string name)
        {
            this.name = name;
            components.Add(new Transform { gameObject = this });
            Engine.objects.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        internal void Report()
        {
            if (shown != activeSelf) Engine.Say(name + (activeSelf ? " shown" : " hidden"));
            shown = activeSelf;
            foreach (var c in components) c.Report();
        }

        /// <summary>The first active object in the scene with this name, or null.</summary>
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        /// <summary>Calls the named method, private ones too, on each of this object's components.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var c in components.ToList()) Engine.Call(c, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public override string name => gameObject.name;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        internal virtual void Report() { }
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour { }

    /// <summary>Position follows the parent's; no rotation is applied to children or Translate.</summary>
    public class Transform : Component
    {
        public Transform parent;
        public Quaternion rotation = Quaternion.identity;
        Vector3 local;

        public Vector3 position
        {
            get => parent == null ? local : parent.position + local;
            set => local = parent == null ? value : value - parent.position;
        }

        public void Translate(Vector3 translation) => position += translation;
    }
}
