// Stand-in for the Unity player that hosts the game: it keeps the objects, sends the engine's messages,
// runs frames with a plain physics step, loads the registered scenes and takes the host's input. The
// example and the tests drive the game through this class.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

namespace UnityHost
{
    public static class Host
    {
        /// <summary>
        /// Every live object, in the scene or an asset, in the order made.
        /// </summary>
        internal static readonly List<GameObject> objects = new List<GameObject>();

        internal static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();

        internal static bool building;

        internal static bool makingAssets;

        private static readonly List<MonoBehaviour> pending = new List<MonoBehaviour>();

        private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        public static readonly List<string> AndroidCalls = new List<string>();

        public static readonly List<(Vector3 from, Vector3 to, Color color)> GizmoLines = new List<(Vector3, Vector3, Color)>();

        public static readonly List<(Vector3 center, float radius, Color color)> GizmoSpheres = new List<(Vector3, float, Color)>();

        /// <summary>
        /// What the game's messages threw; as in Unity, each is printed and the frame goes on.
        /// </summary>
        public static readonly List<Exception> Errors = new List<Exception>();

        public static bool QuitRequested { get; internal set; }

        public static RuntimePlatform Platform { set { Application.platform = value; } }

        public static void Scene(int buildIndex, string name, Action build)
        {
            SceneManager.scenes[buildIndex] = (name, build);
        }

        /// <summary>
        /// The objects that build makes are an asset: outside the scene, sent no message, found by no Find.
        /// </summary>
        public static GameObject Prefab(Func<GameObject> build)
        {
            makingAssets = true;
            try
            {
                return build();
            }
            finally
            {
                makingAssets = false;
            }
        }

        public static void Resource(string name, Object asset)
        {
            resources[name] = asset;
        }

        /// <summary>
        /// Runs the game's [RuntimeInitializeOnLoadMethod] methods, then loads scene 0.
        /// </summary>
        public static void Start(Assembly game)
        {
            var inits = game.GetTypes().SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic));
            foreach (var init in inits.Where(m => m.IsDefined(typeof(RuntimeInitializeOnLoadMethodAttribute))).ToList())
            {
                Invoke(init, null, null);
            }
            Load(0);
        }

        /// <summary>
        /// One frame: Start for the new, FixedUpdate, the physics step, Update, LateUpdate, then a
        /// scene load that was asked for.
        /// </summary>
        public static void Frame()
        {
            Time.frameCount++;
            Time.time += Time.deltaTime;
            Input.NextFrame();
            foreach (var b in Running())
            {
                if (!IsRunning(b) || b.started) continue;
                b.started = true;
                Call(b, "Start");
            }
            Send("FixedUpdate");
            foreach (var body in SceneObjects().SelectMany(g => g.components).OfType<Rigidbody>().ToList())
            {
                body.Step(Time.deltaTime);
            }
            Send("Update");
            Send("LateUpdate");
            if (SceneManager.pending is int next)
            {
                SceneManager.pending = null;
                Load(next);
            }
        }

        public static void Press(KeyCode key)
        {
            Input.nextDown.Add(key);
        }

        public static void Release(KeyCode key)
        {
            Input.nextUp.Add(key);
        }

        /// <summary>
        /// Sets a field of any access, as the editor fills serialized fields.
        /// </summary>
        public static void SetField(object target, string field, object value)
        {
            for (var t = target.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(field, Members);
                if (f == null) continue;
                f.SetValue(target, value);
                return;
            }
            throw new MissingFieldException(target.GetType().Name, field);
        }

        /// <summary>
        /// Forgets every object, scene, asset, input and saved value, as a new run of the player.
        /// </summary>
        public static void Reset()
        {
            foreach (var g in objects)
            {
                g.destroyed = true;
                g.components.ForEach(c => c.destroyed = true);
            }
            objects.Clear();
            resources.Clear();
            pending.Clear();
            building = makingAssets = false;
            SceneManager.scenes.Clear();
            SceneManager.pending = null;
            SceneManager.active = default;
            PlayerPrefs.values.Clear();
            Input.nextDown.Clear();
            Input.nextUp.Clear();
            Input.NextFrame();
            Input.held.Clear();
            Time.frameCount = 0;
            Time.time = 0;
            Time.timeScale = 1;
            Application.platform = RuntimePlatform.LinuxPlayer;
            QuitRequested = false;
            AndroidCalls.Clear();
            Errors.Clear();
            GizmoLines.Clear();
            GizmoSpheres.Clear();
            Gizmos.color = Color.white;
            UnityEngine.Random.source = new System.Random(0);
            DOTween.Clear();
        }

        internal static IEnumerable<GameObject> SceneObjects()
        {
            return objects.Where(g => !g.isAsset && g.activeInHierarchy);
        }

        private static bool IsRunning(MonoBehaviour b)
        {
            return Object.Alive(b) && b.awoken && b.enabled && b.gameObject.activeInHierarchy && !b.gameObject.isAsset;
        }

        private static List<MonoBehaviour> Running()
        {
            return SceneObjects().SelectMany(g => g.components).OfType<MonoBehaviour>().Where(IsRunning).ToList();
        }

        private static void Send(string message)
        {
            foreach (var b in Running())
            {
                if (IsRunning(b) && b.started) Call(b, message);
            }
        }

        /// <summary>
        /// Destroys the scene's objects but those kept across loads, builds the new scene, then wakes
        /// what it made in the order made.
        /// </summary>
        internal static void Load(int buildIndex)
        {
            foreach (var g in objects.Where(g => !g.isAsset && !g.keep && g.transform.parent is null).ToList())
            {
                Destroy(g);
            }
            var scene = SceneManager.scenes[buildIndex];
            SceneManager.active = new UnityEngine.SceneManagement.Scene { name = scene.name, buildIndex = buildIndex };
            building = true;
            try
            {
                scene.build();
            }
            finally
            {
                building = false;
            }
            var made = pending.ToList();
            pending.Clear();
            foreach (var b in made)
            {
                if (Object.Alive(b) && !b.awoken && b.gameObject.activeInHierarchy) Activate(b);
            }
        }

        /// <summary>
        /// A new behaviour gets Awake and OnEnable at once where its object is active, else at its
        /// first activation; while a scene is built, once the scene is whole.
        /// </summary>
        internal static void Wake(Component c)
        {
            if (!(c is MonoBehaviour b) || c.gameObject.isAsset) return;
            if (building) pending.Add(b);
            else if (c.gameObject.activeInHierarchy) Activate(b);
        }

        internal static void Activate(MonoBehaviour b)
        {
            if (!b.awoken)
            {
                b.awoken = true;
                Call(b, "Awake");
            }
            if (Object.Alive(b) && b.enabled && b.gameObject.activeInHierarchy) Call(b, "OnEnable");
        }

        /// <summary>
        /// OnDisable for a live behaviour that was woken and is enabled, as its object leaves the
        /// active hierarchy.
        /// </summary>
        internal static void Deactivate(MonoBehaviour b)
        {
            if (Object.Alive(b) && b.awoken && b.enabled) Call(b, "OnDisable");
        }

        internal static void Destroy(GameObject g)
        {
            if (!Object.Alive(g)) return;
            var tree = g.transform.Hierarchy().Select(t => t.gameObject).ToList();
            foreach (var o in tree.Where(o => o.activeInHierarchy && !o.isAsset))
            {
                foreach (var b in o.components.OfType<MonoBehaviour>().ToList())
                {
                    Deactivate(b);
                }
            }
            g.transform.SetParentKeepingLocal(null);
            foreach (var o in tree)
            {
                o.destroyed = true;
                o.components.ForEach(c => c.destroyed = true);
                objects.Remove(o);
            }
        }

        internal static void Destroy(Component c)
        {
            if (!Object.Alive(c)) return;
            if (c is MonoBehaviour b && c.gameObject.activeInHierarchy) Deactivate(b);
            c.gameObject.components.Remove(c);
            c.destroyed = true;
        }

        /// <summary>
        /// Copies the object, its children and its components' fields; map tells each original's copy.
        /// The copy is named "X(Clone)" and woken once whole.
        /// </summary>
        internal static GameObject Clone(GameObject original, out Dictionary<Object, Object> map)
        {
            map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            var copy = CopyTree(original, null, map);
            copy.name = original.name + "(Clone)";
            copy.transform.localPos = original.transform.position;
            copy.transform.localRot = original.transform.rotation;
            foreach (var pair in map.Where(p => p.Key is Component && !(p.Key is Transform)).ToList())
            {
                CopyFields((Component)pair.Key, (Component)pair.Value, map);
            }
            foreach (var c in copy.transform.Hierarchy().SelectMany(t => t.gameObject.components).ToList())
            {
                Wake(c);
            }
            return copy;
        }

        private static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name) { tag = source.tag };
            copy.active = source.active;
            copy.transform.localPos = source.transform.localPos;
            copy.transform.localRot = source.transform.localRot;
            copy.transform.SetParentKeepingLocal(parent);
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (var c in source.components.Where(c => !(c is Transform)))
            {
                var clone = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.Attach(clone);
                map[c] = clone;
            }
            foreach (var child in source.transform.children.ToList())
            {
                CopyTree(child.gameObject, copy.transform, map);
            }
            return copy;
        }

        private static void CopyFields(Component source, Component copy, Dictionary<Object, Object> map)
        {
            if (source is Behaviour b) ((Behaviour)copy).isEnabled = b.isEnabled;
            for (var t = source.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                foreach (var f in t.GetFields(Members).Where(f => !typeof(Delegate).IsAssignableFrom(f.FieldType)))
                {
                    f.SetValue(copy, Remap(f.GetValue(source), map));
                }
            }
        }

        private static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o) return map.TryGetValue(o, out var copy) ? copy : o;
            if (value is Array array)
            {
                var copied = (Array)array.Clone();
                for (int i = 0; i < copied.Length; i++) copied.SetValue(Remap(array.GetValue(i), map), i);
                return copied;
            }
            if (value is IList list && value.GetType().IsGenericType)
            {
                var copied = (IList)Activator.CreateInstance(value.GetType());
                foreach (var item in list) copied.Add(Remap(item, map));
                return copied;
            }
            return value;
        }

        /// <summary>
        /// Calls the named method, of any access, with the value where it takes one.
        /// </summary>
        internal static void Call(MonoBehaviour b, string name, object value = null)
        {
            var key = (b.GetType(), name);
            if (!methods.TryGetValue(key, out var method))
            {
                for (var t = b.GetType(); method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    method = t.GetMethods(Members).FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
                }
                methods[key] = method;
            }
            if (method != null) Invoke(method, b, method.GetParameters().Length == 0 ? null : new[] { value });
        }

        private static void Invoke(MethodInfo method, object target, object[] args)
        {
            try
            {
                method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException);
                Errors.Add(e.InnerException);
            }
        }
    }
}
