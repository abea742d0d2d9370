// Stand-in for the Unity engine (UnityEngine, UnityEngine.SceneManagement): a plain replacement that
// lets the game's scripts run, not a rebuild of Unity. Only the members that src/, the host and the
// tests call, with Unity's behaviour for them; the static Engine is the host's side, not Unity's.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // As in Unity, a destroyed Object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            return ReferenceEquals(a, b) || (a is null || a.destroyed) && (b is null || b.destroyed);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return this == other as Object;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Unlike Unity, which delays destruction to the end of the frame, this destroys at once:
        /// children first, then the object leaves Engine.objects and every component compares equal
        /// to null.
        /// </summary>
        public static void Destroy(Object target)
        {
            if (target is GameObject gameObject)
            {
                foreach (Transform child in gameObject.transform.children.ToArray())
                {
                    Destroy(child.gameObject);
                }
                gameObject.transform.parent = null;
                gameObject.components.ForEach(component => component.destroyed = true);
                Engine.objects.Remove(gameObject);
            }
            else if (target is Component component)
            {
                component.gameObject.components.Remove(component);
            }
            target.destroyed = true;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((target as Component)?.gameObject ?? (GameObject)target).kept = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return Engine.objects.Where(gameObject => gameObject.activeInHierarchy)
                .SelectMany(gameObject => gameObject.components).OfType<T>().FirstOrDefault();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        private bool activeSelf = true;
        public string tag = "Untagged";
        public readonly Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            // Every object gets a RectTransform here, where Unity's new GameObject gets a plain
            // Transform.
            transform = new RectTransform { gameObject = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(gameObject => gameObject.name == name && gameObject.activeInHierarchy);
        }

        /// <summary>
        /// Deactivating calls no OnDisable here, unlike Unity; only a change to active calls Awake
        /// and OnEnable on the components and active children.
        /// </summary>
        public void SetActive(bool value)
        {
            bool wasActive = activeInHierarchy;
            activeSelf = value;
            if (!wasActive && activeInHierarchy)
            {
                Activate();
            }
        }

        private void Activate()
        {
            components.ToList().ForEach(component => component.Wake());
            foreach (Transform child in transform.children.ToArray())
            {
                if (child.gameObject.activeSelf)
                {
                    child.gameObject.Activate();
                }
            }
        }

        public bool CompareTag(string value)
        {
            return tag == value;
        }

        // Creates through non-public constructors too; Awake runs at once on an active object.
        public T AddComponent<T>() where T : Component
        {
            T component = (T)Activator.CreateInstance(typeof(T), true);
            component.gameObject = this;
            components.Add(component);
            if (activeInHierarchy)
            {
                component.Wake();
            }
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SendMessage(string methodName)
        {
            components.ToList().ForEach(component => component.Message(methodName));
        }

        /// <summary>
        /// A message with no receiver is ignored here, where Unity's default logs an error; only
        /// methods declared in script types are found, matched by name and argument count.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            components.ToList().ForEach(component => component.Message(methodName, value));
        }
    }

    public class Component : Object
    {
        private bool awoken;

        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal void Wake()
        {
            if (!awoken)
            {
                awoken = true;
                Message("Awake");
            }
            if ((this as Behaviour)?.enabled == true)
            {
                Message("OnEnable");
            }
        }

        // Calls a message method found by reflection, private ones too, declared by the scripts.
        internal object Message(string methodName, params object[] args)
        {
            for (Type type = GetType(); type.Namespace != "UnityEngine"; type = type.BaseType)
            {
                foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (method.Name == methodName && method.GetParameters().Length == args.Length)
                    {
                        return method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
                    }
                }
            }
            return null;
        }
    }

    public class Behaviour : Component
    {
        private bool isEnabled = true;

        public bool enabled
        {
            get { return isEnabled; }
            // Turning a behaviour off calls no OnDisable here, unlike Unity.
            set
            {
                bool turnsOn = value && !isEnabled;
                isEnabled = value;
                if (turnsOn && gameObject.activeInHierarchy)
                {
                    Message("OnEnable");
                }
            }
        }
    }

    public class Transform : Component
    {
        private Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 localEulerAngles;

        public Transform parent
        {
            get { return parentTransform; }
            // Unity's parent setter keeps the world position; this one leaves localPosition
            // unchanged.
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }
    }

    public class RectTransform : Transform
    {
        /// <summary>
        /// Unity derives anchoredPosition from anchors and pivot; here it is only localPosition's x
        /// and y.
        /// </summary>
        public Vector2 anchoredPosition
        {
            get { return localPosition; }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            InvokeRepeating(methodName, time, -1);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.invokes.Add(new Engine.Call { owner = this, method = methodName, due = Engine.time + time, repeat = repeatRate });
        }

        public void CancelInvoke(string methodName)
        {
            Engine.invokes.RemoveAll(call => call.owner == this && call.method == methodName);
        }

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Resume(new Engine.Call { owner = this, routine = routine });
        }

        public void StartCoroutine(string methodName)
        {
            StartCoroutine((IEnumerator)Message(methodName));
        }

        public void StartCoroutine(string methodName, object value)
        {
            StartCoroutine((IEnumerator)Message(methodName, value));
        }

        public void StopAllCoroutines()
        {
            Engine.routines.RemoveAll(call => call.owner == this);
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0);
        }

        public static implicit operator Vector2(Vector3 v)
        {
            return new Vector2(v.x, v.y);
        }

        public override string ToString()
        {
            return FormattableString.Invariant($"({x:0.##}, {y:0.##})");
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        /// <summary>
        /// Unity's Lerp clamps t to 0..1; this one does not, so eases that pass 1 overshoot.
        /// </summary>
        internal static Vector3 Lerp(Vector3 from, Vector3 to, float t)
        {
            return new Vector3(from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t, from.z + (to.z - from.z) * t);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public static Color white
        {
            get { return new Color { r = 1, g = 1, b = 1, a = 1 }; }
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

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory and Engine.Reset clears them; Unity saves them to disk.
        /// </summary>
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out object value) && value is int number ? number : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static string GetString(string key)
        {
            return values.TryGetValue(key, out object value) && value is string text ? text : "";
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }
    }

    public static class Resources
    {
        // The file Resources/<path>.<any extension> beside the program, as an asset named after the path.
        public static T Load<T>(string path) where T : Object, new()
        {
            // Unlike Unity, no content is read: a found file gives a new empty asset of type T.
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            bool found = Directory.Exists(folder) && Directory.GetFiles(folder, Path.GetFileName(path) + ".*").Length > 0;
            return found ? new T { name = path } : null;
        }
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Engine.Print(gameObject.name + " plays");
        }

        public void Pause()
        {
            isPlaying = false;
            Engine.Print(gameObject.name + " paused");
        }

        public void PlayOneShot(AudioClip clip)
        {
            Engine.Print("sound: " + clip.name);
        }
    }

    public class ParticleSystem : Component
    {
        public void Play()
        {
            Engine.Print("particles: " + gameObject.name);
        }
    }

    public class Collider2D : Behaviour
    {
    }

    public static class Application
    {
        public static void OpenURL(string url)
        {
            Engine.Print("url: " + url);
        }

        public static void LoadLevel(string name)
        {
            // An unknown name gives -1, so nothing loads and nothing is printed, where Unity logs
            // an error.
            Engine.pendingScene = Engine.scenes.FindIndex(scene => scene.name == name);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Engine.Print("log: " + message);
        }
    }

    // The host's side of the stand-in: scenes in build order, the frames, and a reset for tests.
    public static class Engine
    {
        internal class Call
        {
            public MonoBehaviour owner;
            public string method;
            public IEnumerator routine;
            public double due;
            public float repeat;
        }

        public const float Step = 0.02f;
        internal static double time;
        internal static int pendingScene = -1;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(string name, Action build)> scenes = new List<(string name, Action build)>();
        internal static readonly List<Call> invokes = new List<Call>();
        internal static readonly List<Call> routines = new List<Call>();

        public static void AddScene(string name, Action build)
        {
            scenes.Add((name, build));
        }

        // Finds an object by name, inactive ones too, as the host's show does.
        public static GameObject FindAny(string name)
        {
            return objects.FirstOrDefault(gameObject => gameObject.name == name);
        }

        public static void Reset()
        {
            objects.ToList().ForEach(Object.Destroy);
            scenes.Clear();
            invokes.Clear();
            routines.Clear();
            PlayerPrefs.values.Clear();
            time = 0;
            pendingScene = -1;
        }

        public static void Run(float seconds)
        {
            for (int frame = (int)Math.Round(seconds / Step); frame > 0; frame--)
            {
                if (pendingScene >= 0)
                {
                    LoadScene();
                }
                foreach (MonoBehaviour behaviour in Running())
                {
                    if (!behaviour.started)
                    {
                        behaviour.started = true;
                        behaviour.Message("Start");
                    }
                }
                time += Step;
                foreach (Call call in invokes.Where(call => call.due <= time + 0.0001).ToList())
                {
                    if (call.owner == null || call.repeat < 0)
                    {
                        invokes.Remove(call);
                    }
                    call.due += call.repeat;
                    if (call.owner != null)
                    {
                        call.owner.Message(call.method);
                    }
                }
                // Coroutines resume before Update here; in Unity, yields resume after Update.
                foreach (Call call in routines.Where(call => call.due <= time + 0.0001).ToList())
                {
                    routines.Remove(call);
                    Resume(call);
                }
                foreach (MonoBehaviour behaviour in Running())
                {
                    if (behaviour.started)
                    {
                        behaviour.Message("Update");
                    }
                }
            }
        }

        // The enabled scripts on active objects, each checked again when its turn comes.
        private static IEnumerable<MonoBehaviour> Running()
        {
            return objects.SelectMany(gameObject => gameObject.components).OfType<MonoBehaviour>().ToList()
                .Where(behaviour => !behaviour.destroyed && behaviour.enabled && behaviour.gameObject.activeInHierarchy);
        }

        // Runs a coroutine up to its next yield; it dies with its object.
        internal static void Resume(Call call)
        {
            if (call.owner != null && call.routine.MoveNext())
            {
                call.due = time + ((call.routine.Current as WaitForSeconds)?.seconds ?? 0);
                routines.Add(call);
            }
        }

        private static void LoadScene()
        {
            objects.Where(gameObject => !gameObject.kept && gameObject.transform.parent is null).ToList().ForEach(Object.Destroy);
            var scene = scenes[pendingScene];
            pendingScene = -1;
            Print("scene: " + scene.name);
            scene.build();
        }

        internal static void Print(string line)
        {
            Console.WriteLine(line);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.pendingScene = sceneBuildIndex;
        }
    }
}
