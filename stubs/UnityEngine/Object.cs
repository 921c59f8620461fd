// A stand-in for Unity, the host that can't be had here: objects, components and the hierarchy.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    public enum FindObjectsInactive { Exclude, Include }
    public enum FindObjectsSortMode { None, InstanceID }

    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get => objectName; set => objectName = value; }

        /// <summary>
        /// As in Unity, a destroyed object equals null.
        /// </summary>
        public static bool operator ==(Object a, Object b)
        {
            return ReferenceEquals(a, b) || (a is null || a.destroyed) && (b is null || b.destroyed);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => base.Equals(other);
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>
        /// The sort mode is ignored here, so InstanceID gives no ordering, unlike Unity, which
        /// sorts by instance ID.
        /// </summary>
        public static T[] FindObjectsByType<T>(FindObjectsInactive findObjectsInactive, FindObjectsSortMode sortMode) where T : Object
        {
            return Engine.roots.ToArray().SelectMany(root => root.GetComponentsInChildren<T>(findObjectsInactive == FindObjectsInactive.Include)).ToArray();
        }

        /// <summary>
        /// Copies the object with its components and children. References into the original's
        /// hierarchy, in fields and button listeners, point into the copy.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            var map = new Dictionary<Object, Object>();
            var copy = Clone(original, parent, map);
            copy.name += "(Clone)";
            foreach (var pair in map.Where(pair => pair.Key is Component))
            {
                for (var type = pair.Key.GetType(); type != typeof(Component); type = type.BaseType)
                {
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        // Unity copies public fields of scripts, and all of its own components' state.
                        if (field.IsDefined(typeof(NonSerializedAttribute), false) || !field.IsPublic && type.Assembly != typeof(Object).Assembly)
                        {
                            continue;
                        }
                        var value = field.GetValue(pair.Key);
                        if (value is Object reference && map.TryGetValue(reference, out var inside))
                        {
                            value = inside;
                        }
                        else if (value is UnityEvent unityEvent)
                        {
                            value = unityEvent.Copy(map);
                        }
                        field.SetValue(pair.Value, value);
                    }
                }
            }
            Engine.Wake(copy);
            return copy;
        }

        static GameObject Clone(GameObject original, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(original.name) { active = original.activeSelf };
            copy.transform.SetParent(parent);
            map[original] = copy;
            map[original.transform] = copy.transform;
            foreach (var component in original.components.Skip(1))
            {
                map[component] = copy.Attach(component.GetType());
            }
            foreach (var child in original.transform.children)
            {
                Clone(child.gameObject, copy.transform, map);
            }
            return copy;
        }

        /// <summary>
        /// Takes a game object out of the scene at once; it then equals null.
        /// </summary>
        public static void Destroy(Object obj)
        {
            // Passing a component does nothing in this stub, unlike Unity, which removes it from
            // its object. A game object is removed at once, where Unity waits until the end of the
            // frame.
            if (obj is GameObject gameObject)
            {
                gameObject.transform.SetParent(null);
                Engine.roots.Remove(gameObject);
                foreach (var component in gameObject.GetComponentsInChildren<Component>(true))
                {
                    component.destroyed = component.gameObject.destroyed = true;
                }
            }
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;

        /// <summary>
        /// A new object is a root of the loaded scene until it is given a parent.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            // Every object gets a RectTransform in this stub, whereas in Unity an object built
            // with new GameObject gets a plain Transform.
            Attach(typeof(RectTransform));
            Engine.roots.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public bool activeSelf => active;
        public bool activeInHierarchy => !destroyed && active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            active = value;
            if (value)
            {
                Engine.Wake(this);
            }
        }

        public T AddComponent<T>() where T : Component
        {
            var component = Attach(typeof(T));
            Engine.Wake(this);
            return (T)component;
        }

        internal Component Attach(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var found = new List<T>();
            if (includeInactive || activeInHierarchy)
            {
                Collect(found, includeInactive);
            }
            return found.ToArray();
        }

        void Collect<T>(List<T> found, bool includeInactive)
        {
            if (!includeInactive && !active)
            {
                return;
            }
            found.AddRange(components.OfType<T>());
            foreach (var child in transform.children)
            {
                child.gameObject.Collect(found, includeInactive);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>(bool includeInactive = false) => GetComponentsInChildren<T>(includeInactive).FirstOrDefault();
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => gameObject.GetComponentsInChildren<T>(includeInactive);
    }

    public class Transform : Component
    {
        [NonSerialized] internal readonly List<Transform> children = new List<Transform>();
        [NonSerialized] Transform parentTransform;

        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; }
        public Transform parent => parentTransform;
        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform newParent)
        {
            if (parentTransform is null)
            {
                Engine.roots.Remove(gameObject);
            }
            else
            {
                parentTransform.children.Remove(this);
            }
            parentTransform = newParent;
            if (newParent is null)
            {
                Engine.roots.Add(gameObject);
            }
            else
            {
                newParent.children.Add(this);
            }
        }
    }

    /// <summary>
    /// Every object's transform; the host sets rect.
    /// </summary>
    public class RectTransform : Transform
    {
        public Rect rect { get; set; }
    }
}
