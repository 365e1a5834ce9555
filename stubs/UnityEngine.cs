// Stand-in for the Unity engine's scene, component and frame loop, so the scripts in src/ run in a
// console host. The host builds objects, sets fields, and calls Time.RunFrame for each frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int nextId;
        int id = ++nextId;
        internal bool destroyed;
        public string name;

        public int GetInstanceID() { return id; }

        // As in the engine, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            return a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return o != null; }
        public override bool Equals(object o) { return o is Object other && this == other; }
        public override int GetHashCode() { return id; }

        public static T FindObjectOfType<T>() where T : Component
        {
            return GameObject.Active<T>().FirstOrDefault();
        }

        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            return original.Clone(parent);
        }

        internal Object Copy()
        {
            // Copies every field as it is, unlike Unity's Instantiate, which copies serialized
            // fields and points references within the copied hierarchy at the copies.
            Object copy = (Object)MemberwiseClone();
            copy.id = ++nextId;
            return copy;
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public int layer;
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            scene.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            // Only Awake runs here, while Unity also calls OnEnable and OnDisable when activity
            // changes.
            activeSelf = value;
            Wake();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            Attach(component);
            return component;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        void Attach(Component component)
        {
            component.gameObject = this;
            component.awoken = component.started = false;
            components.Add(component);
            Wake();
        }

        // Awake runs once per component, when its object is first active in the hierarchy.
        void Wake()
        {
            if (!activeInHierarchy) return;
            foreach (Component component in components.ToArray())
            {
                if (component.awoken) continue;
                component.awoken = true;
                component.Call("Awake");
            }
            foreach (Transform child in transform.children.ToArray()) child.gameObject.Wake();
        }

        // The object's own components, then those of its active children, depth first.
        internal IEnumerable<Component> Tree()
        {
            IEnumerable<Component> all = components;
            foreach (Transform child in transform.children)
            {
                if (child.gameObject.activeSelf) all = all.Concat(child.gameObject.Tree());
            }
            return all;
        }

        internal static IEnumerable<T> Active<T>()
        {
            return scene.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>();
        }

        internal GameObject Clone(Transform parent)
        {
            GameObject copy = new GameObject(name + "(Clone)") { tag = tag, layer = layer, activeSelf = false };
            copy.transform.parent = parent;
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localRotation = transform.localRotation;
            foreach (Component component in components)
            {
                if (!(component is Transform)) copy.Attach((Component)component.Copy());
            }
            foreach (Transform child in transform.children.ToArray()) child.gameObject.Clone(copy.transform);
            copy.SetActive(activeSelf);
            return copy;
        }
    }

    public class Component : Object
    {
        internal bool awoken, started;
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return gameObject.Tree().OfType<T>().FirstOrDefault(); }
        public T[] GetComponentsInChildren<T>() { return gameObject.Tree().OfType<T>().ToArray(); }
        public bool CompareTag(string tag) { return gameObject.tag == tag; }

        internal void Call(string method)
        {
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        internal Quaternion localRotation = Quaternion.identity;
        Transform parentTransform;
        public Vector3 localPosition;

        // Keeps the local position and rotation.
        public Transform parent
        {
            get { return parentTransform; }
            // Unlike Unity, where assigning parent keeps the world position and changes the local
            // one.
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        public Vector3 position
        {
            // Ignores scale, which this stub lacks, and has no setter, while Unity's position
            // takes scale into account and can be set.
            get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
        }

        public Quaternion rotation
        {
            get { return parent == null ? localRotation : parent.rotation * localRotation; }
            set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
        }

        public Vector3 forward { get { return rotation * new Vector3(0, 0, 1); } }
    }

    public static class Time
    {
        // Host call: one frame of the given length. Start runs before a script's first Update;
        // tweens step after the Updates.
        public static void RunFrame(float seconds)
        {
            MonoBehaviour[] scripts = GameObject.Active<MonoBehaviour>().Where(s => s.enabled).ToArray();
            foreach (MonoBehaviour script in scripts)
            {
                if (script.started) continue;
                script.started = true;
                script.Call("Start");
            }
            foreach (MonoBehaviour script in scripts) script.Call("Update");
            DG.Tweening.DOTween.Step(seconds);
        }
    }

    public struct RaycastHit
    {
        public Transform transform;
    }

    public class BoxCollider : Component
    {
        /// <summary>
        /// There is no center, so the box sits on its object's position, whereas Unity's
        /// BoxCollider also has a center offset.
        /// </summary>
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public static class Physics
    {
        // Boxes are axis-aligned around their object's position; a box the ray starts inside is
        // not hit.
        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance, int layerMask)
        {
            List<RaycastHit> hits = new List<RaycastHit>();
            System.Numerics.Vector3 dir = System.Numerics.Vector3.Normalize(direction.N);
            foreach (BoxCollider box in GameObject.Active<BoxCollider>())
            {
                if ((layerMask & (1 << box.gameObject.layer)) == 0) continue;
                System.Numerics.Vector3 a = (box.transform.position.N - box.size.N * 0.5f - origin.N) / dir;
                System.Numerics.Vector3 b = (box.transform.position.N + box.size.N * 0.5f - origin.N) / dir;
                System.Numerics.Vector3 near = System.Numerics.Vector3.Min(a, b), far = System.Numerics.Vector3.Max(a, b);
                float enter = Math.Max(near.X, Math.Max(near.Y, near.Z));
                float exit = Math.Min(far.X, Math.Min(far.Y, far.Z));
                if (enter > 0 && enter <= exit && enter <= maxDistance) hits.Add(new RaycastHit { transform = box.transform });
            }
            return hits.ToArray();
        }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize;
    }

    public static class Screen
    {
        /// <summary>
        /// These are plain fields set by the host, while in Unity they are read-only and report the
        /// actual screen.
        /// </summary>
        public static int width, height;
    }

    public enum TextureFormat { ARGB32 }

    public enum FilterMode { Bilinear }

    public class Texture2D : Object
    {
        readonly Color[,] pixels;
        public FilterMode filterMode;

        public Texture2D(int width, int height, TextureFormat format, bool mipChain)
        {
            pixels = new Color[width, height];
        }

        public void SetPixel(int x, int y, Color color) { pixels[x, y] = color; }
        /// <summary>
        /// Out-of-range coordinates throw here, whereas Unity clamps or repeats them according to
        /// the texture's wrap mode.
        /// </summary>
        public Color GetPixel(int x, int y) { return pixels[x, y]; }
        // Uploads to the graphics card in the engine; the pixels are already kept here.
        public void Apply() { }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }

        /// <summary>
        /// The pivot and pixelsPerUnit arguments are dropped, while Unity uses them for the
        /// sprite's pivot and its size in world units.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            return new Sprite { texture = texture, rect = rect };
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class MeshRenderer : Renderer
    {
    }

    public class Mesh : Object
    {
    }

    public class MeshFilter : Component
    {
        public Mesh sharedMesh;
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        // Draws in the editor's scene view; nothing to draw here.
        public static void DrawRay(Vector3 start, Vector3 direction, Color color, float duration) { }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) { return random.Next(min, max); }
    }

    public class WaitForSeconds
    {
        /// <summary>
        /// The length is dropped, whereas in Unity a coroutine that yields this waits that many
        /// seconds.
        /// </summary>
        public WaitForSeconds(float seconds) { }
    }

    public static class Application
    {
        /// <summary>
        /// A folder under the temporary path, created on the first use of Application, whereas
        /// Unity gives a per-application folder chosen by the platform.
        /// </summary>
        public static readonly string persistentDataPath =
            Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "persistentData")).FullName;
    }
}
