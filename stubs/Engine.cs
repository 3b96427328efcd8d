// Stand-in for Unity's engine (namespace UnityEngine): objects and components, the frame loop
// (Awake, Start, Update, invokes, coroutines, destroys), time, touches and the back key, plain box
// physics, PlayerPrefs, audio and animator state. Only what the game's scripts call, plus the host
// side the example drives: Engine.Frame, Input.touches and Input.pressed, PlayerPrefs.Load and Save.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static void Destroy(Object obj, float t = 0f)
        {
            if (!ReferenceEquals(obj, null))
            {
                Engine.destroys.Add((obj, Time.time + t));
            }
        }

        /// <summary>
        /// Copies the prefab with its children and scripts into the scene; references to parts of
        /// the prefab point to the copy's parts.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copies = new Dictionary<Object, Object>();
            // Unity runs Awake on the clone's active scripts inside Instantiate. Here the copy's
            // scripts wait for the next Engine.Begin, at the start of the next frame.
            GameObject copy = original.Copy(null, copies);
            copy.name = original.name + "(Clone)";
            foreach (Component c in copies.Values.OfType<Component>())
            {
                for (Type t = c.GetType(); t != typeof(Object); t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (f.GetValue(c) is Object o && copies.TryGetValue(o, out Object mapped))
                        {
                            f.SetValue(c, mapped);
                        }
                    }
                }
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed, bNull = ReferenceEquals(b, null) || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => base.Equals(o);
        public override int GetHashCode() => base.GetHashCode();
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf = true;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        readonly bool prefab;

        /// <summary>A new object in the loaded scene, or, with prefab set or under a prefab, outside it.</summary>
        public GameObject(string name, GameObject parent = null, bool prefab = false)
        {
            this.name = name;
            this.prefab = prefab || (parent != null && parent.prefab);
            transform = AddComponent<Transform>();
            if (parent != null)
            {
                transform.parent = parent.transform;
                parent.transform.children.Add(transform);
            }
            if (!this.prefab)
            {
                Engine.objects.Add(this);
            }
        }

        public bool activeInHierarchy => activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            // Only the flag changes. Unity also calls OnEnable or OnDisable, and Awake at once on
            // first activation; here Awake and Start wait for the next frame.
            activeSelf = value;
        }

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T();
            c.gameObject = this;
            components.Add(c);
            if (!prefab)
            {
                Engine.components.Add(c);
            }
            return c;
        }

        /// <summary>Only active objects of the loaded scene are found.</summary>
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        internal GameObject Copy(GameObject parent, Dictionary<Object, Object> copies)
        {
            var go = new GameObject(name, parent) { tag = tag, activeSelf = activeSelf };
            copies[this] = go;
            copies[transform] = go.transform;
            go.transform.localPosition = transform.localPosition;
            go.transform.rotation = transform.rotation;
            go.transform.localScale = transform.localScale;
            foreach (Component c in components.Where(c => c != transform))
            {
                var copy = c.Copy();
                copy.gameObject = go;
                go.components.Add(copy);
                Engine.components.Add(copy);
                copies[c] = copy;
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.Copy(go, copies);
            }
            return go;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();

        internal virtual Component Copy() => (Component)MemberwiseClone();
    }

    /// <summary>Children keep their offset from the parent; rotation and scale are the object's own.</summary>
    public class Transform : Component
    {
        /// <summary>
        /// A plain field. Unity's parent setter also moves the child into the new parent's child
        /// list and keeps its world position; assigning this field does neither.
        /// </summary>
        public Transform parent;
        internal readonly List<Transform> children = new List<Transform>();
        internal Vector3 localPosition;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 position
        {
            // Parent rotation and scale never enter the world position here, while Unity applies
            // both to localPosition.
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        internal override Component Copy()
        {
            var copy = (MonoBehaviour)base.Copy();
            copy.awoken = copy.started = false;
            return copy;
        }

        internal void Call(string method, params object[] args)
        {
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.invokes.Add(new Engine.Invoke { owner = this, method = methodName, at = Time.time + time, rate = repeatRate });
        }

        public void CancelInvoke(string methodName)
        {
            Engine.invokes.RemoveAll(i => i.owner == this && i.method == methodName);
        }

        /// <summary>Runs to the first yield at once.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            var co = new Engine.Coroutine { owner = this, routine = routine };
            Engine.coroutines.Add(co);
            co.Step();
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    /// <summary>The engine's part: the loaded scene, and one frame of its life cycle.</summary>
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        internal static readonly List<Invoke> invokes = new List<Invoke>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<(Object obj, float at)> destroys = new List<(Object, float)>();
        internal static string sceneToLoad;
        static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();

        internal class Invoke
        {
            public MonoBehaviour owner;
            public string method;
            public float at, rate;
        }

        internal class Coroutine
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public int frame;
            public float at;

            public bool Step()
            {
                if (!routine.MoveNext())
                {
                    coroutines.Remove(this);
                    return false;
                }
                frame = Time.frameCount;
                at = routine.Current is WaitForSeconds w ? Time.time + w.seconds : 0f;
                return true;
            }
        }

        static IEnumerable<MonoBehaviour> Scripts(Func<MonoBehaviour, bool> due)
        {
            // By index, so scripts added during a phase are reached too.
            for (int i = 0; i < components.Count; i++)
            {
                if (components[i] is MonoBehaviour m && !m.destroyed && due(m))
                {
                    yield return m;
                }
            }
        }

        /// <summary>Awake, then Start, of each script that is due: every frame, and as a scene loads.</summary>
        internal static void Begin()
        {
            foreach (var m in Scripts(m => !m.awoken && m.gameObject.activeInHierarchy))
            {
                m.awoken = true;
                m.Call("Awake");
            }
            foreach (var m in Scripts(m => !m.started && m.awoken && m.enabled && m.gameObject.activeInHierarchy))
            {
                m.started = true;
                m.Call("Start");
            }
        }

        public static void Frame()
        {
            Time.frameCount++;
            // Each frame lasts one sixtieth of a second times timeScale. Unity's deltaTime instead
            // follows the real frame time.
            Time.deltaTime = Time.timeScale / 60f;
            Time.time += Time.deltaTime;
            Advertisements.Advertisement.Frame();

            Begin();
            Physics();
            foreach (var m in Scripts(m => m.started && m.enabled && m.gameObject.activeInHierarchy))
            {
                m.Call("Update");
            }

            foreach (var i in invokes.ToList())
            {
                if (invokes.Contains(i) && !i.owner.destroyed && Time.time >= i.at)
                {
                    i.at += i.rate;
                    i.owner.Call(i.method);
                }
            }
            foreach (var co in coroutines.ToList())
            {
                if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy)
                {
                    coroutines.Remove(co);
                }
                else if (co.frame < Time.frameCount && Time.time >= co.at)
                {
                    co.Step();
                }
            }

            foreach (var d in destroys.Where(d => d.at <= Time.time).ToList())
            {
                destroys.Remove(d);
                if (d.obj is GameObject go)
                {
                    Remove(go);
                }
                else if (d.obj is Component c)
                {
                    c.destroyed = true;
                    c.gameObject.components.Remove(c);
                    components.Remove(c);
                }
            }
            if (sceneToLoad != null)
            {
                string scene = sceneToLoad;
                sceneToLoad = null;
                SceneManagement.SceneManager.LoadScene(scene);
            }
            Input.touches = new Touch[0];
            Input.pressed = KeyCode.None;
        }

        static void Remove(GameObject go)
        {
            go.destroyed = true;
            objects.Remove(go);
            go.transform.parent?.children.Remove(go.transform);
            foreach (Component c in go.components)
            {
                c.destroyed = true;
                components.Remove(c);
            }
            foreach (Transform child in go.transform.children.ToList())
            {
                Remove(child.gameObject);
            }
        }

        internal static void Clear()
        {
            foreach (GameObject go in objects.ToList())
            {
                Remove(go);
            }
            invokes.Clear();
            coroutines.Clear();
            destroys.Clear();
            touching.Clear();
        }

        /// <summary>
        /// Bodies fall until their first contact; two enabled boxes that newly overlap tell the
        /// scripts of both objects.
        /// </summary>
        static void Physics()
        {
            foreach (Rigidbody body in components.OfType<Rigidbody>().Where(b => !b.stopped && b.gameObject.activeInHierarchy))
            {
                body.speed -= 9.81f * Time.deltaTime;
                body.transform.position += new Vector3(0, body.speed * Time.deltaTime, 0);
            }
            var boxes = components.OfType<BoxCollider>().Where(b => b.enabled && b.gameObject.activeInHierarchy).ToList();
            var now = new HashSet<(BoxCollider, BoxCollider)>();
            for (int i = 0; i < boxes.Count; i++)
            {
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    var pair = (boxes[i], boxes[j]);
                    if (boxes[i].Overlaps(boxes[j]) && now.Add(pair) && !touching.Contains(pair))
                    {
                        Contact(boxes[i].gameObject, boxes[j].gameObject);
                        Contact(boxes[j].gameObject, boxes[i].gameObject);
                    }
                }
            }
            touching = now;
        }

        static void Contact(GameObject go, GameObject other)
        {
            var body = go.GetComponent<Rigidbody>();
            if (body != null)
            {
                body.stopped = true;
            }
            foreach (MonoBehaviour m in go.components.OfType<MonoBehaviour>().ToList())
            {
                m.Call("OnCollisionEnter", new Collision { gameObject = other });
            }
        }
    }

    public class BoxCollider : Behaviour
    {
        internal bool Overlaps(BoxCollider other)
        {
            // Each box is a unit cube scaled by localScale, centred on the object and aligned to
            // the axes. Unity uses the collider's center and size and the object's rotation.
            Vector3 a = transform.position, b = other.transform.position;
            Vector3 size = transform.localScale + other.transform.localScale;
            return Math.Abs(a.x - b.x) * 2 < size.x && Math.Abs(a.y - b.y) * 2 < size.y && Math.Abs(a.z - b.z) * 2 < size.z;
        }
    }

    public class Rigidbody : Component
    {
        internal float speed;
        internal bool stopped;
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            // Any name is stored. Unity keeps only parameters defined in the controller and warns
            // about other names.
            bools[name] = value;
        }

        public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public bool mute;
        /// <summary>The clip of the last PlayOneShot.</summary>
        public AudioClip played;

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            // No sound plays and volumeScale is ignored; Unity plays the clip.
            played = clip;
        }
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    /// <summary>
    /// A struct here, copied on every assignment. Unity's Material is a class, shared by reference.
    /// </summary>
    public struct Material
    {
        public Color color;
    }

    public class Renderer : Component
    {
        public Material material;
    }

    public static class Time
    {
        public static float time, deltaTime, timeScale = 1f;
        public static int frameCount;
    }

    public enum TouchPhase { Began, Ended, Canceled }

    public enum KeyCode { None, Escape }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    /// <summary>The host sets this frame's touches and key; they are cleared after the frame.</summary>
    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        public static KeyCode pressed;
        public static int touchCount => touches.Length;

        public static bool GetKeyDown(KeyCode key) => key == pressed;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, string> prefs = new Dictionary<string, string>();

        public static int GetInt(string key) => prefs.TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : 0;
        public static float GetFloat(string key) => prefs.TryGetValue(key, out string v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : 0f;

        public static void SetInt(string key, int value)
        {
            prefs[key] = value.ToString(CultureInfo.InvariantCulture);
        }

        public static void SetFloat(string key, float value)
        {
            prefs[key] = value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>Reads key=value lines, as the device keeps them between runs.</summary>
        public static void Load(string file)
        {
            prefs.Clear();
            foreach (string line in File.Exists(file) ? File.ReadAllLines(file) : new string[0])
            {
                string[] kv = line.Split('=', 2);
                if (kv.Length == 2)
                {
                    prefs[kv[0].Trim()] = kv[1].Trim();
                }
            }
        }

        public static void Save(string file)
        {
            File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class Application
    {
        public static bool quitRequested;

        public static void Quit()
        {
            // Only raises a flag for the host to read; Unity closes the application.
            quitRequested = true;
        }

        public static void OpenURL(string url)
        {
            // Prints the URL instead of opening it the way Unity does, which is what the menu
            // tests read back.
            Console.WriteLine("Open URL: " + url);
        }

        /// <summary>The scene is swapped at the end of the frame.</summary>
        public static void LoadLevel(string name)
        {
            Engine.sceneToLoad = name;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);
        public static float Sign(float f) => f >= 0f ? 1f : -1f;
        public static float Round(float f) => MathF.Round(f);
        public static float Max(float a, float b) => Math.Max(a, b);
    }
}
