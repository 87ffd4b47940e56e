// Stand-in for the Unity engine's object model (UnityEngine): objects, components, behaviours and the
// messages the engine sends them. Unity itself does not run here; UnityHost.Host plays its part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityHost;

namespace UnityEngine
{
    /// <summary>
    /// Base of everything the engine owns. A destroyed object equals null and is false, as in Unity.
    /// </summary>
    public class Object
    {
        internal bool destroyed;

        private string objectName;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        internal static bool Alive(Object o)
        {
            return !(o is null) && !o.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            return Alive(a) ? ReferenceEquals(a, b) : !Alive(b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return Alive(o);
        }

        public override bool Equals(object other)
        {
            return other is Object o ? this == o : other is null && !Alive(this);
        }

        public override int GetHashCode()
        {
            return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        }

        public static void Destroy(Object o)
        {
            // Objects that are neither GameObject nor Component are marked destroyed at once here;
            // Unity destroys an object only after the current Update loop.
            if (o is GameObject g) Host.Destroy(g);
            else if (o is Component c) Host.Destroy(c);
            else if (!(o is null)) o.destroyed = true;
        }

        /// <summary>
        /// Copies the object with its children and its components' fields; references into the copied
        /// hierarchy point at the copies.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            if (original is GameObject g) return (T)(Object)Host.Clone(g, out _);
            var component = (Component)(Object)original;
            Host.Clone(component.gameObject, out var map);
            return (T)map[component];
        }

        public static void DontDestroyOnLoad(Object target)
        {
            var g = target as GameObject ?? ((Component)target).gameObject;
            // A child's root is kept here, whereas Unity keeps only root objects and warns when
            // given a child.
            g.transform.root.gameObject.keep = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return Host.SceneObjects().SelectMany(g => g.components).OfType<T>().FirstOrDefault();
        }

        public override string ToString()
        {
            return name;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        internal bool isAsset;

        internal bool keep;

        internal bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            isAsset = Host.makingAssets;
            transform = new Transform();
            Attach(transform);
            Host.objects.Add(this);
        }

        public Transform transform { get; }

        public string tag { get; set; } = "Untagged";

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
        }

        public bool CompareTag(string value)
        {
            return tag == value;
        }

        internal void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
        }

        public T AddComponent<T>() where T : Component
        {
            var c = (T)Activator.CreateInstance(typeof(T), true);
            Attach(c);
            Host.Wake(c);
            return c;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Sends OnEnable or OnDisable to the behaviours of every object whose state in the hierarchy
        /// changes; those never woken get Awake first.
        /// </summary>
        public void SetActive(bool value)
        {
            if (active == value) return;
            var tree = transform.Hierarchy().Select(t => t.gameObject).ToList();
            var before = tree.Select(g => g.activeInHierarchy).ToList();
            active = value;
            if (isAsset || Host.building) return;
            for (int i = 0; i < tree.Count; i++)
            {
                if (tree[i].activeInHierarchy == before[i]) continue;
                foreach (var b in tree[i].components.OfType<MonoBehaviour>().ToList())
                {
                    if (value) Host.Activate(b);
                    else Host.Deactivate(b);
                }
            }
        }

        /// <summary>
        /// Calls the named method, of any access, on every behaviour of the object.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            if (!Alive(this) || !activeInHierarchy) return;
            foreach (var b in components.OfType<MonoBehaviour>().ToList())
            {
                if (Alive(b)) Host.Call(b, methodName, value);
            }
        }

        /// <summary>
        /// The name is compared whole here; Unity also reads a name with slashes as a path through
        /// the hierarchy.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Host.SceneObjects().FirstOrDefault(g => g.name == name);
        }

        /// <summary>
        /// Any tag is accepted here, whereas Unity throws for a tag that is not defined in its tag
        /// manager.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Host.SceneObjects().FirstOrDefault(g => g.tag == tag);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Host.SceneObjects().Where(g => g.tag == tag).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

        public bool CompareTag(string value)
        {
            return gameObject.CompareTag(value);
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public void SendMessage(string methodName, object value = null)
        {
            gameObject.SendMessage(methodName, value);
        }
    }

    public class Behaviour : Component
    {
        internal bool isEnabled = true;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                if (this is MonoBehaviour b && b.awoken && gameObject.activeInHierarchy && !gameObject.isAsset)
                {
                    Host.Call(b, value ? "OnEnable" : "OnDisable");
                }
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;

        internal bool started;
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            // No Awake or OnEnable is sent here, unlike Unity's CreateInstance.
            return (T)Activator.CreateInstance(typeof(T), true);
        }
    }

    /// <summary>
    /// Position and rotation under a parent. Children follow the parent's position and add their
    /// rotation to its; there is no scale.
    /// </summary>
    public class Transform : Component, IEnumerable
    {
        internal Vector3 localPos;

        internal Quaternion localRot = Quaternion.identity;

        private Transform parentTransform;

        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get { return localPos; } set { localPos = value; } }

        public Vector3 position
        {
            // The local offset is added without being turned by the parent's rotation, unlike
            // Unity, where a rotated parent swings its children's offsets around it.
            get { return parentTransform is null ? localPos : parentTransform.position + localPos; }
            set { localPos = parentTransform is null ? value : value - parentTransform.position; }
        }

        public Quaternion rotation
        {
            get { return parentTransform is null ? localRot : parentTransform.rotation * localRot; }
            set { localRot = parentTransform is null ? value : Quaternion.Euler(value.eulerAngles - parentTransform.rotation.eulerAngles); }
        }

        public Vector3 localEulerAngles { get { return localRot.eulerAngles; } set { localRot = Quaternion.Euler(value); } }

        /// <summary>
        /// Setting the parent keeps the world position and rotation.
        /// </summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                var worldPos = position;
                var worldRot = rotation;
                SetParentKeepingLocal(value);
                position = worldPos;
                rotation = worldRot;
            }
        }

        public Transform root { get { return parentTransform is null ? this : parentTransform.root; } }

        internal void SetParentKeepingLocal(Transform value)
        {
            parentTransform?.children.Remove(this);
            parentTransform = value;
            value?.children.Add(this);
        }

        /// <summary>
        /// This transform and all below it, parents before children.
        /// </summary>
        internal IEnumerable<Transform> Hierarchy()
        {
            yield return this;
            foreach (var child in children.ToList())
            {
                foreach (var t in child.Hierarchy()) yield return t;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToList().GetEnumerator();
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class ContextMenu : Attribute
    {
        public ContextMenu(string itemName)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class RuntimeInitializeOnLoadMethodAttribute : Attribute
    {
    }
}
