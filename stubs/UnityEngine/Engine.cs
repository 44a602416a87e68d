// Stand-in for the Unity engine's player loop, scene loading, time, input and saved settings; the example drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        public static bool quit;
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<(Object obj, float time)> destroys = new List<(Object, float)>();
        internal static int pendingLevel = -1;
        internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
        static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        static List<(MonoBehaviour owner, IEnumerator routine, float until, int frame)> routines = new List<(MonoBehaviour, IEnumerator, float, int)>();
        static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static int frameCount;

        public static GameObject Prefab(GameObject go)
        {
            go.prefab = true;
            return go;
        }

        public static void Press(KeyCode key) => pressed.Add(key);

        public static void Load(int level)
        {
            foreach (GameObject go in objects)
                go.destroyed = true;
            objects.Clear();
            destroys.Clear();
            pendingLevel = -1;
            routines.Clear();
            Physics.touching.Clear();
            scenes[level]();
        }

        internal static List<GameObject> Scene() => objects.FindAll(go => go.inScene);

        static MonoBehaviour[] Behaviours() => Array.ConvertAll(Object.FindObjectsOfType(typeof(MonoBehaviour)), o => (MonoBehaviour)o);

        static bool Live(Behaviour b) => !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;

        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            keys = pressed;
            pressed = new HashSet<KeyCode>();
            foreach (MonoBehaviour b in Behaviours())
                Awake(b);
            Starts();
            Physics.Step();
            Each("Update");
            foreach (Object o in Object.FindObjectsOfType(typeof(AI.NavMeshAgent)))
                if (Live((AI.NavMeshAgent)o))
                    ((AI.NavMeshAgent)o).Step();
            foreach (var r in routines.ToArray())
                if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy)
                    routines.Remove(r);
                else if (r.frame != frameCount && Time.time >= r.until)
                {
                    routines.Remove(r);
                    Advance(r.owner, r.routine);
                }
            Starts();
            foreach (Object o in Object.FindObjectsOfType(typeof(Animator)))
                if (Live((Animator)o))
                    foreach (Component c in ((Animator)o).gameObject.components.ToArray())
                        if (c is MonoBehaviour b && Live(b) && b.started)
                            Call(b, "OnAnimatorIK");
            Each("LateUpdate");
            foreach (var d in destroys.ToArray())
                if (d.time <= Time.time)
                {
                    destroys.Remove(d);
                    Kill(d.obj);
                }
            keys.Clear();
            frameCount++;
            if (pendingLevel >= 0)
                Load(pendingLevel);
        }

        static void Starts()
        {
            foreach (MonoBehaviour b in Behaviours())
                if (Live(b) && !b.started)
                {
                    b.started = true;
                    Call(b, "Start");
                }
        }

        static void Each(string method)
        {
            foreach (MonoBehaviour b in Behaviours())
                if (Live(b) && b.started)
                    Call(b, method);
        }

        static void Awake(MonoBehaviour b)
        {
            if (!b.awoken && b.gameObject.activeInHierarchy)
            {
                b.awoken = true;
                Call(b, "Awake");
            }
        }

        internal static void Call(Component c, string name, object arg = null)
        {
            Type type = c.GetType();
            if (!methods.TryGetValue((type, name), out MethodInfo method))
            {
                for (Type t = type; method == null && t != typeof(Component); t = t.BaseType)
                    method = Array.Find(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly),
                        m => m.Name == name && m.GetParameters().Length <= 1);
                methods[(type, name)] = method;
            }
            if (method == null)
                return;
            try
            {
                method.Invoke(c, method.GetParameters().Length == 0 ? null : new[] { arg });
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine) => Advance(owner, routine);

        static void Advance(MonoBehaviour owner, IEnumerator routine)
        {
            try
            {
                if (!routine.MoveNext())
                    return;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                return;
            }
            float until = routine.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
            routines.Add((owner, routine, until, frameCount));
        }

        internal static GameObject Copy(GameObject original, Vector3 position, Quaternion rotation)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            void Add(GameObject go)
            {
                map[go] = go.Clone();
                foreach (Component c in go.components)
                    map[c] = c.Clone();
                foreach (Transform child in go.transform.children)
                    Add(child.gameObject);
            }
            Add(original);
            // Copies every field, private ones and dictionaries included. References to objects
            // inside the copied hierarchy are pointed at their copies. Unity's Instantiate copies
            // only serialized fields.
            foreach (Object copy in map.Values)
                for (Type t = copy.GetType(); t != null; t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (!f.FieldType.IsValueType)
                            f.SetValue(copy, Remap(f.GetValue(copy), map));
            GameObject root = (GameObject)map[original];
            root.prefab = false;
            root.name = original.name + "(Clone)";
            root.transform.parentTransform = null;
            root.transform.localPosition = position;
            root.transform.localRotation = rotation;
            foreach (Object copy in map.Values)
                if (copy is GameObject go)
                    objects.Add(go);
            foreach (MonoBehaviour b in root.GetComponentsInChildren<MonoBehaviour>())
                Awake(b);
            return root;
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o)
                return map.TryGetValue(o, out Object copy) ? copy : o;
            if (value is Array array)
            {
                Array result = (Array)array.Clone();
                for (int i = 0; i < array.Length; i++)
                    result.SetValue(Remap(array.GetValue(i), map), i);
                return result;
            }
            if (value is IList list)
            {
                IList result = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list)
                    result.Add(Remap(item, map));
                return result;
            }
            if (value is IDictionary)
                return Activator.CreateInstance(value.GetType(), value);
            return value;
        }

        /// <summary>
        /// Destroyed objects are only flagged and unlinked. Unlike Unity, no OnDisable or OnDestroy
        /// message is sent.
        /// </summary>
        static void Kill(Object obj)
        {
            if (obj is GameObject go)
            {
                go.transform.parentTransform?.children.Remove(go.transform);
                go.transform.parentTransform = null;
                MarkDestroyed(go);
            }
            else if (obj is Component c)
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
        }

        static void MarkDestroyed(GameObject go)
        {
            go.destroyed = true;
            objects.Remove(go);
            foreach (Component c in go.components)
                c.destroyed = true;
            foreach (Transform child in go.transform.children)
                MarkDestroyed(child.gameObject);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale = 1;
    }

    public static class Application
    {
        public static void LoadLevel(int index) => Engine.pendingLevel = index;
        public static void Quit() => Engine.quit = true;
    }

    public static class Debug
    {
        /// <summary>
        /// Fixed true here; Unity gives true only in the editor and in development builds.
        /// </summary>
        public static bool isDebugBuild = true;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Kept in memory only, so saved values are lost when the program ends. Unity stores them
        /// on disk.
        /// </summary>
        static Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public enum KeyCode
    {
        Space
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.keys.Contains(key);
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
