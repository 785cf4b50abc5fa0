// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour). The engine is not rebuilt: this is a plain stand-in that keeps
// objects, components and a frame loop in memory so the game's scripts can run outside Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private string objectName;

        // A component's name is its GameObject's, as in Unity.
        public string name
        {
            get
            {
                Component comp = this as Component;
                return comp != null ? comp.gameObject.name : objectName;
            }
            set
            {
                Component comp = this as Component;
                if (comp != null)
                {
                    comp.gameObject.name = value;
                }
                else
                {
                    objectName = value;
                }
            }
        }

        internal bool destroyed;

        /// <summary>Clones a GameObject with its components and children, or a component's
        /// GameObject, giving back the clone's matching component.</summary>
        public static Object Instantiate(Object original, Transform parent = null)
        {
            Component comp = original as Component;
            GameObject source = comp != null ? comp.gameObject : original as GameObject;
            if (source == null)
            {
                throw new ArgumentException("only GameObjects and components can be instantiated");
            }
            GameObject clone = source.Clone(source.name + "(Clone)");
            if (parent != null)
            {
                clone.transform.SetParent(parent, false);
            }
            if (comp == null)
            {
                return clone;
            }
            return clone.components[source.components.IndexOf(comp)];
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Instantiate(original, null);
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return (T)Instantiate((Object)original, parent);
        }

        /// <summary>Destroys at once (Unity defers it to the end of the frame).</summary>
        public static void Destroy(Object obj)
        {
            if (obj == null)
            {
                return;
            }
            GameObject go = obj as GameObject;
            if (go != null)
            {
                go.transform.SetParent(null, false);
                // In this stub the destroyed tree's behaviours get no OnDisable or OnDestroy call,
                // unlike Unity.
                go.DestroyTree();
            }
            else
            {
                Component comp = (Component)obj;
                comp.gameObject.components.Remove(comp);
                // No OnDestroy is called on the removed component here, unlike Unity.
                comp.destroyed = true;
            }
        }

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed;
            bool bNull = ReferenceEquals(b, null) || b.destroyed;
            if (aNull || bNull)
            {
                return aNull && bNull;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return this == (other as Object);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        internal static MethodInfo FindMessage(Type type, string message)
        {
            for (; type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    return method;
                }
            }
            return null;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        private bool active = true;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            Component.pendingOwner = this;
            // In this stub a new GameObject carries a RectTransform as components[0], unlike
            // Unity, which gives a GameObject made with new a plain Transform.
            new RectTransform();
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            // Only the flag changes in this stub. Unity also calls OnEnable or OnDisable on the
            // object's behaviours, which never happens here.
            active = value;
        }

        /// <summary>Adds a component and runs its Awake, as the engine does.</summary>
        public Component AddComponent(Type type)
        {
            Component.pendingOwner = this;
            Component comp = (Component)Activator.CreateInstance(type, true);
            MethodInfo awake = FindMessage(type, "Awake");
            if (awake != null)
            {
                // Awake runs here even when the GameObject is inactive, and no OnEnable follows.
                // Unity runs Awake only once the object is active, then calls OnEnable.
                awake.Invoke(comp, null);
            }
            return comp;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            foreach (Component comp in components)
            {
                if (type.IsInstanceOfType(comp))
                {
                    return comp;
                }
            }
            return null;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        internal GameObject Clone(string cloneName)
        {
            GameObject clone = new GameObject(cloneName);
            clone.active = active;
            RectTransform from = (RectTransform)transform, to = (RectTransform)clone.transform;
            to.localPosition = from.localPosition;
            to.localEulerAngles = from.localEulerAngles;
            to.sizeDelta = from.sizeDelta;
            for (int i = 1; i < components.Count; i++)
            {
                components[i].CloneOnto(clone);
            }
            for (int i = 0; i < transform.childCount; i++)
            {
                GameObject child = transform.GetChild(i).gameObject;
                child.Clone(child.name).transform.SetParent(clone.transform, false);
            }
            return clone;
        }

        internal void DestroyTree()
        {
            while (transform.childCount > 0)
            {
                Destroy(transform.GetChild(transform.childCount - 1).gameObject);
            }
            foreach (Component comp in components)
            {
                comp.destroyed = true;
            }
            destroyed = true;
        }
    }

    public class Component : Object
    {
        // Set by GameObject just before it makes a component, so the component joins it. A component
        // made with new, as the Lua wraps do, gets a GameObject of its own.
        [ThreadStatic]
        internal static GameObject pendingOwner;

        private GameObject owner;

        public Component()
        {
            owner = pendingOwner;
            pendingOwner = null;
            if (owner == null)
            {
                owner = new GameObject(GetType().Name);
            }
            owner.components.Add(this);
        }

        public GameObject gameObject
        {
            get { return owner; }
        }

        public Transform transform
        {
            get { return owner.transform; }
        }

        public T GetComponent<T>()
        {
            return owner.GetComponent<T>();
        }

        /// <summary>A new component of this type on the clone. As with Unity's serialisation, its
        /// public fields are copied, but not collections, which start as the class makes them.</summary>
        internal void CloneOnto(GameObject clone)
        {
            pendingOwner = clone;
            // The copy's Awake is never run in this stub, whereas Unity calls Awake on an
            // instantiated active object.
            Component copy = (Component)Activator.CreateInstance(GetType(), true);
            // Only public fields are copied here. Unity also copies private fields marked
            // SerializeField.
            foreach (FieldInfo field in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (field.FieldType == typeof(string) || !typeof(IEnumerable).IsAssignableFrom(field.FieldType))
                {
                    field.SetValue(copy, field.GetValue(this));
                }
            }
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        private static readonly List<MonoBehaviour> live = new List<MonoBehaviour>();
        private bool started;

        public MonoBehaviour()
        {
            live.Add(this);
        }

        /// <summary>
        /// Runs one frame, as the engine's player loop would: advances Time by deltaTime, then
        /// calls Start (once) and Update on every live, enabled behaviour of an active GameObject.
        /// </summary>
        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            Time.frameCount++;
            live.RemoveAll(b => b.destroyed);
            foreach (MonoBehaviour behaviour in live.ToArray())
            {
                if (behaviour.destroyed || !behaviour.enabled || !behaviour.gameObject.activeInHierarchy)
                {
                    continue;
                }
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    Invoke(behaviour, "Start");
                }
                // Only Start and Update are sent each frame. Unity's LateUpdate and FixedUpdate
                // are never called in this stub.
                Invoke(behaviour, "Update");
            }
        }

        private static void Invoke(MonoBehaviour behaviour, string message)
        {
            MethodInfo method = FindMessage(behaviour.GetType(), message);
            if (method != null)
            {
                method.Invoke(behaviour, null);
            }
        }
    }
}
