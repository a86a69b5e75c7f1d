// Stand-in for the Unity engine (UnityEngine): its object model (objects, components, behaviours)
// and the player loop that sends behaviours their messages. Unity itself is not rebuilt here; this
// does what the engine does for the game's scripts: Awake/OnEnable/Start/Update/OnGUI/OnDisable/
// OnDestroy by name, RequireComponent, the references a prefab saves, Invoke and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public class Object
    {
        private string objectName;
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        /// <summary>As in the engine, a destroyed object compares equal to null.</summary>
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed;
            bool bNull = ReferenceEquals(b, null) || b.destroyed;
            if (aNull || bNull)
                return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public override bool Equals(object other)
        {
            return (other == null || other is Object) && this == (other as Object);
        }

        public override int GetHashCode() { return base.GetHashCode(); }

        public static void Destroy(Object obj)
        {
            if (obj == null)
                return;
            // Destruction happens at once, and OnDisable and OnDestroy are sent during this call.
            // Unity instead defers destruction to the end of the frame.
            var go = obj as GameObject;
            if (go != null)
                PlayerLoop.DestroyGameObject(go);
            else
                PlayerLoop.DestroyComponent((Component)obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            // There is no scene change here, so every object already lives on.
        }

        /// <summary>Copies the object's tree with its components' saved (public) fields; references
        /// inside the tree, buttons' event delegates included, point at the copies.</summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            var component = original as Component;
            var source = component != null ? component.gameObject : (GameObject)(Object)original;
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            var copy = PlayerLoop.CloneTree(source, map);
            PlayerLoop.FinishClone(map);
            return component != null ? (T)map[component] : (T)(Object)copy;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        private readonly Transform trans;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            trans = new Transform();
            trans.gameObject = this;
            components.Add(trans);
            PlayerLoop.objects.Add(this);
        }

        public Transform transform { get { return trans; } }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get { return active && (trans.parent == null || trans.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            active = value;
            if (was != activeInHierarchy)
                PlayerLoop.SendEnabled(this, !was);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                foreach (var needed in require.types)
                {
                    if (GetComponent(needed) == null)
                        AddComponent(needed);
                }
            }
            var component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            components.Add(component);
            // Public component and GameObject fields that are still null get new child objects
            // here. Unity's AddComponent leaves them null.
            PlayerLoop.FillReferences(component);
            PlayerLoop.Wake(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.Where(c => !c.destroyed).OfType<T>().FirstOrDefault();
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
        }

        public void SendMessage(string methodName, object value = null)
        {
            if (!activeInHierarchy)
                return;
            // A message that no behaviour handles is dropped quietly. Unity's default
            // RequireReceiver option logs an error instead.
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                if (!behaviour.destroyed)
                    PlayerLoop.Send(behaviour, methodName, value);
            }
        }

        public static GameObject Find(string name)
        {
            // Only an exact name matches. A path with slashes, which Unity resolves through the
            // hierarchy, finds nothing unless some object bears that whole string as its name.
            return PlayerLoop.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        /// <summary>Sends the message to this object and then to each of its parents.</summary>
        public void SendMessageUpwards(string methodName, object value = null)
        {
            for (var t = transform; t != null; t = t.parent)
                t.gameObject.SendMessage(methodName, value);
        }
    }

    public class Transform : Component
    {
        private Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (parentTransform != null)
                    parentTransform.children.Remove(this);
                // The local position is kept, so the world position shifts with the new parent.
                // Unity's parent setter keeps the world position. No OnEnable or OnDisable is sent
                // when the new parent's activity differs.
                parentTransform = value;
                if (value != null)
                    value.children.Add(this);
            }
        }

        public Vector3 position
        {
            // Parent rotation and scale are not modelled: world position is the sum of local
            // positions up the chain. For example, a child at (1,0,0) under a parent at (2,0,0)
            // sits at (3,0,0).
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        public Transform GetChild(int index) { return children[index]; }
    }

    public class Behaviour : Component
    {
        internal bool enabledValue = true;

        public bool enabled
        {
            get { return enabledValue; }
            set
            {
                if (enabledValue == value)
                    return;
                enabledValue = value;
                var behaviour = this as MonoBehaviour;
                if (behaviour != null && gameObject.activeInHierarchy)
                    PlayerLoop.Send(behaviour, value ? "OnEnable" : "OnDisable", null);
            }
        }
    }

    public class Coroutine
    {
        internal IEnumerator routine;
        internal MonoBehaviour owner;
        internal float resumeAt;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            PlayerLoop.invokes.Add(new PlayerLoop.Invocation { owner = this, method = methodName, due = Time.time + time, repeat = -1f });
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            PlayerLoop.invokes.Add(new PlayerLoop.Invocation { owner = this, method = methodName, due = Time.time + time, repeat = repeatRate });
        }

        public void CancelInvoke()
        {
            PlayerLoop.invokes.RemoveAll(i => i.owner == this);
        }

        public void CancelInvoke(string methodName)
        {
            PlayerLoop.invokes.RemoveAll(i => i.owner == this && i.method == methodName);
        }

        public bool IsInvoking(string methodName)
        {
            return PlayerLoop.invokes.Any(i => i.owner == this && i.method == methodName);
        }

        /// <summary>Runs the routine at once up to its first yield, then on later frames.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine { routine = routine, owner = this };
            PlayerLoop.Step(coroutine);
            return coroutine;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        internal readonly Type[] types;

        public RequireComponent(Type requiredComponent) { types = new[] { requiredComponent }; }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>The player loop. RunFrame is the stand-in's own entry: it runs one frame with the
    /// given time step, as the engine does on the device.</summary>
    public static class PlayerLoop
    {
        internal class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public float due;
            public float repeat;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<string[]> messages = new List<string[]>();
        private static readonly HashSet<Type> filling = new HashSet<Type>();

        /// <summary>Raised for each device message as it is delivered: object, method, text.</summary>
        public static event Action<string, string, string> MessageDelivered;

        /// <summary>Runs a frame: due device messages, Start, Update, due Invokes and coroutines,
        /// OnGUI.</summary>
        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            Time.realtimeSinceStartup += deltaTime;
            Time.frameCount++;

            var due = messages.ToList();
            messages.Clear();
            foreach (var message in due)
            {
                if (MessageDelivered != null)
                    MessageDelivered(message[0], message[1], message[2]);
                var target = GameObject.Find(message[0]);
                if (target != null)
                    target.SendMessage(message[1], message[2]);
            }

            foreach (var behaviour in Live())
            {
                if (!behaviour.started && !behaviour.destroyed && Runs(behaviour))
                {
                    behaviour.started = true;
                    Send(behaviour, "Start", null);
                }
            }
            foreach (var behaviour in Live())
            {
                if (behaviour.started && !behaviour.destroyed && Runs(behaviour))
                    Send(behaviour, "Update", null);
            }

            Invocation next;
            while ((next = invokes.Where(i => i.due <= Time.time).OrderBy(i => i.due).FirstOrDefault()) != null)
            {
                if (next.repeat >= 0f)
                    next.due += Math.Max(next.repeat, 1e-4f);
                else
                    invokes.Remove(next);
                if (next.owner == null)
                    invokes.Remove(next);
                else
                    Send(next.owner, next.method, null);
            }

            foreach (var coroutine in coroutines.ToList())
            {
                if (coroutine.resumeAt <= Time.time)
                {
                    coroutines.Remove(coroutine);
                    Step(coroutine);
                }
            }

            foreach (var behaviour in Live())
            {
                // OnGUI is sent once a frame. Unity sends it at least twice, for layout and
                // repaint, and again for each input event.
                if (!behaviour.destroyed && Runs(behaviour))
                    Send(behaviour, "OnGUI", null);
            }
        }

        /// <summary>Stand-in entry that empties the scene: every object is destroyed and every
        /// pending message, Invoke and coroutine dropped.</summary>
        public static void Clear()
        {
            foreach (var go in objects.ToList())
            {
                if (go.transform.parent == null)
                    DestroyGameObject(go);
            }
            objects.Clear();
            behaviours.Clear();
            invokes.Clear();
            coroutines.Clear();
            messages.Clear();
        }

        internal static void QueueMessage(string objectName, string methodName, string text)
        {
            messages.Add(new[] { objectName, methodName, text });
        }

        private static List<MonoBehaviour> Live()
        {
            behaviours.RemoveAll(b => b.destroyed);
            return behaviours.ToList();
        }

        private static bool Runs(MonoBehaviour behaviour)
        {
            return behaviour.enabled && behaviour.gameObject.activeInHierarchy;
        }

        internal static void Step(Coroutine coroutine)
        {
            // Coroutines keep running while their object is inactive, as long as the owner is not
            // destroyed. Unity stops them when the object is deactivated.
            if (coroutine.owner == null || !coroutine.routine.MoveNext())
                return;
            // Only WaitForSeconds delays a routine. Any other yielded value, including a nested
            // Coroutine or IEnumerator, resumes on the next frame, whereas Unity waits for the
            // nested routine.
            var wait = coroutine.routine.Current as WaitForSeconds;
            coroutine.resumeAt = Time.time + (wait != null ? wait.seconds : 0f);
            coroutines.Add(coroutine);
        }

        /// <summary>The first method of that name from the most derived type upward, private
        /// ones included.</summary>
        private static MethodInfo FindMethod(Type type, string methodName)
        {
            for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                var method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length <= 1);
                if (method != null)
                    return method;
            }
            return null;
        }

        internal static void Send(MonoBehaviour target, string methodName, object value)
        {
            var method = FindMethod(target.GetType(), methodName);
            if (method == null)
                return;
            var parameters = method.GetParameters();
            object[] args = parameters.Length == 0 ? new object[0]
                : new[] { value ?? (parameters[0].HasDefaultValue ? parameters[0].DefaultValue : null) };
            try
            {
                method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                // The behaviour's exception is rethrown with its own stack and leaves RunFrame.
                // Unity logs it and goes on with the other behaviours.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        internal static void Wake(Component component)
        {
            var behaviour = component as MonoBehaviour;
            if (behaviour == null)
                return;
            behaviours.Add(behaviour);
            // Awake runs here even when the object is inactive. Unity holds Awake back until the
            // object first becomes active.
            Send(behaviour, "Awake", null);
            if (!behaviour.destroyed && behaviour.enabled && behaviour.gameObject.activeInHierarchy)
                Send(behaviour, "OnEnable", null);
        }

        internal static void SendEnabled(GameObject go, bool enabled)
        {
            foreach (var behaviour in go.components.OfType<MonoBehaviour>().ToList())
            {
                if (!behaviour.destroyed && behaviour.enabled)
                    Send(behaviour, enabled ? "OnEnable" : "OnDisable", null);
            }
            foreach (var child in go.transform.children.ToList())
            {
                if (child.gameObject.active)
                    SendEnabled(child.gameObject, enabled);
            }
        }

        /// <summary>Stands in for the references a prefab saves: each null public field typed as a
        /// component or GameObject gets a new child object holding it.</summary>
        internal static void FillReferences(Component component)
        {
            var type = component.GetType();
            if (!filling.Add(type))
                return;
            try
            {
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    var fieldType = field.FieldType;
                    bool isObject = fieldType == typeof(GameObject) || typeof(Component).IsAssignableFrom(fieldType);
                    if (!isObject || fieldType.IsAbstract || filling.Contains(fieldType) || field.GetValue(component) != null)
                        continue;
                    var child = new GameObject(field.Name);
                    child.transform.parent = component.transform;
                    object value = fieldType == typeof(GameObject) ? child
                        : fieldType == typeof(Transform) ? (object)child.transform : child.AddComponent(fieldType);
                    field.SetValue(component, value);
                }
            }
            finally
            {
                filling.Remove(type);
            }
        }

        internal static GameObject CloneTree(GameObject source, Dictionary<object, object> map)
        {
            // The copy keeps the source's name, whereas Unity's Instantiate appends "(Clone)" to
            // the root.
            var copy = new GameObject(source.name);
            copy.active = source.active;
            copy.transform.localPosition = source.transform.localPosition;
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (var component in source.components.Where(c => !(c is Transform) && !c.destroyed))
            {
                var clone = (Component)Activator.CreateInstance(component.GetType(), true);
                clone.gameObject = copy;
                copy.components.Add(clone);
                map[component] = clone;
            }
            foreach (var child in source.transform.children.ToList())
                CloneTree(child.gameObject, map).transform.parent = copy.transform;
            return copy;
        }

        internal static void FinishClone(Dictionary<object, object> map)
        {
            var pairs = map.Where(p => p.Key is Component && !(p.Key is Transform)).ToList();
            foreach (var pair in pairs)
            {
                // Only public fields are copied, so private [SerializeField] fields start at their
                // defaults. Public fields of types Unity would not serialize are copied all the
                // same.
                foreach (var field in pair.Key.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (typeof(Delegate).IsAssignableFrom(field.FieldType))
                        continue;
                    field.SetValue(pair.Value, CopyValue(field.GetValue(pair.Key), map));
                }
                var behaviour = pair.Key as Behaviour;
                if (behaviour != null)
                    ((Behaviour)pair.Value).enabledValue = behaviour.enabledValue;
            }
            foreach (var pair in pairs)
                Wake((Component)pair.Value);
        }

        private static object CopyValue(object value, Dictionary<object, object> map)
        {
            object mapped;
            if (value == null || value is string)
                return value;
            if (map.TryGetValue(value, out mapped))
                return mapped;
            var del = value as EventDelegate;
            if (del != null && del.callback.Target != null && map.TryGetValue(del.callback.Target, out mapped))
                return new EventDelegate((EventDelegate.Callback)Delegate.CreateDelegate(typeof(EventDelegate.Callback), mapped, del.callback.Method));
            var array = value as Array;
            if (array != null)
            {
                var copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++)
                    copy.SetValue(CopyValue(array.GetValue(i), map), i);
                return copy;
            }
            var list = value as IList;
            if (list != null && value.GetType().IsGenericType)
            {
                var copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (var item in list)
                    copy.Add(CopyValue(item, map));
                return copy;
            }
            // Other objects, such as instances of serializable classes, are shared by reference.
            // Unity's Instantiate gives the copy its own instances.
            return value;
        }

        internal static void DestroyGameObject(GameObject go)
        {
            if (go.destroyed)
                return;
            foreach (var child in go.transform.children.ToList())
                DestroyGameObject(child.gameObject);
            bool wasActive = go.activeInHierarchy;
            foreach (var component in go.components.ToList())
                DestroyComponent(component, wasActive);
            go.destroyed = true;
            go.transform.parent = null;
            objects.Remove(go);
        }

        internal static void DestroyComponent(Component component)
        {
            DestroyComponent(component, component.gameObject.activeInHierarchy);
        }

        private static void DestroyComponent(Component component, bool wasActive)
        {
            if (component.destroyed)
                return;
            var behaviour = component as MonoBehaviour;
            if (behaviour != null)
            {
                if (wasActive && behaviour.enabled)
                    Send(behaviour, "OnDisable", null);
                Send(behaviour, "OnDestroy", null);
                invokes.RemoveAll(i => ReferenceEquals(i.owner, behaviour));
                coroutines.RemoveAll(c => ReferenceEquals(c.owner, behaviour));
            }
            component.destroyed = true;
            component.gameObject.components.Remove(component);
        }
    }
}
