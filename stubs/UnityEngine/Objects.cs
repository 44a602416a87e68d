// Stand-in for the Unity engine's scene objects: Object, GameObject, components and the transform hierarchy.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// No == operator is defined here, so a destroyed Object still differs from null, unlike Unity,
    /// whose == treats destroyed objects as null.
    /// </summary>
    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;

        public static void Destroy(Object obj, float t = 0)
        {
            if (obj != null)
                Engine.destroys.Add((obj, Time.time + t));
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            // Only a GameObject original reaches Engine.Copy as itself and any other Object
            // arrives as null, unlike Unity, which copies a component's object and returns the
            // copied component.
            return (T)(Object)Engine.Copy(original as GameObject, position, rotation);
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> found = new List<Object>();
            foreach (GameObject go in Engine.Scene())
                if (go.activeInHierarchy)
                    found.AddRange(go.components.FindAll(type.IsInstanceOfType));
            return found.ToArray();
        }

        internal Object Clone() => (Object)MemberwiseClone();
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal bool active = true;
        internal bool prefab;
        internal List<Component> components = new List<Component>();

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            // Of the listed types only RectTransform is looked at; unlike Unity, the others are
            // not added as components.
            transform = Array.IndexOf(components, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform();
            Attach(transform);
            Engine.objects.Add(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        internal bool inScene => !destroyed && !transform.root.gameObject.prefab;

        /// <summary>
        /// Only the flag changes; unlike Unity, SetActive calls no OnEnable or OnDisable.
        /// </summary>
        public void SetActive(bool value) => active = value;

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T t)
                    return t;
            return default;
        }

        public T[] GetComponentsInChildren<T>()
        {
            List<T> found = new List<T>();
            Gather(transform, found);
            return found.ToArray();
        }

        static void Gather<T>(Transform t, List<T> found)
        {
            if (!t.gameObject.activeInHierarchy)
                return;
            foreach (Component c in t.gameObject.components)
                if (c is T match)
                    found.Add(match);
            foreach (Transform child in t.children)
                Gather(child, found);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            Attach(c);
            return c;
        }

        void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
        }

        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component c in components.ToArray())
                Engine.Call(c, methodName, value);
        }

        /// <summary>
        /// The name must match whole, unlike Unity, which follows a name with '/' as a path down
        /// the hierarchy.
        /// </summary>
        public static GameObject Find(string name) => Engine.Scene().Find(go => go.name == name && go.activeInHierarchy);
        /// <summary>
        /// An unknown tag just gives null here, unlike Unity, which throws for an undefined tag.
        /// </summary>
        public static GameObject FindWithTag(string tag) => Engine.Scene().Find(go => go.tag == tag && go.activeInHierarchy);
        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Scene().FindAll(go => go.tag == tag && go.activeInHierarchy).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        internal bool awoken, started;
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
        public static void print(object message) => Console.WriteLine(message);
    }

    public class StateMachineBehaviour : Object
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);
        internal Transform parentTransform;
        internal List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 p = position;
                Quaternion r = rotation;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = p;
                rotation = r;
            }
        }

        public Transform root => parentTransform == null ? this : parentTransform.root;
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition);
            set => localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
        }

        public Quaternion rotation
        {
            get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
            set => localRotation = Quaternion.Normalize(parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value);
        }

        public Vector3 eulerAngles
        {
            get => rotation.eulerAngles;
            set => rotation = Quaternion.Euler(value);
        }

        public Vector3 forward => rotation * Vector3.forward;
        public Vector3 right => rotation * Vector3.right;
        /// <summary>
        /// Scale is ignored here and in position, unlike Unity, whose TransformPoint also applies
        /// the transform's scale.
        /// </summary>
        public Vector3 TransformPoint(Vector3 point) => position + rotation * point;
        public void Translate(Vector3 translation) => position += rotation * translation;
        public void Rotate(float xAngle, float yAngle, float zAngle) => localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
        public void LookAt(Transform target) => LookAt(target.position);

        public void LookAt(Vector3 worldPosition)
        {
            if ((worldPosition - position).magnitude > 0)
                rotation = Quaternion.LookRotation(worldPosition - position);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
    }
}
