// Stand-in for the Unity engine, which can't run here: objects, components and scripts, with no
// hierarchy (each object holds only its own components).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>A copy of a GameObject with copies of its components, placed in the scene.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject;
            GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (Component component in source.components.Where(c => !(c is Transform)))
            {
                Component clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                clone.started = false;
                copy.components.Add(clone);
            }
            copy.SetActive(source.activeSelf);
            return copy as T;
        }

        /// <summary>Destroys the object at the end of the frame, or that many seconds later in game time.</summary>
        public static void Destroy(Object obj, float t = 0f) => Engine.Destroy((GameObject)obj, t);

        public static T[] FindObjectsOfType<T>() where T : Component =>
            Engine.scene.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<T>()).ToArray();
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        internal readonly List<Component> components = new List<Component>();

        /// <summary>A new object in the scene; Engine.Prefab takes it out to stand as a prefab.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.scene.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T GetComponentInChildren<T>() => GetComponent<T>();

        /// <summary>The active object of that name in the scene, or null.</summary>
        public static GameObject Find(string name) => Engine.scene.FirstOrDefault(o => o.activeSelf && o.name == name);
    }

    public class Component : Object
    {
        internal bool started;
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
    }

    /// <summary>World space only: the stand-in keeps no rotation of its own.</summary>
    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        public void Translate(Vector3 translation) => position += translation;
    }

    /// <summary>Invokes run in game time: nothing fires while Time.timeScale is 0.</summary>
    public class MonoBehaviour : Component
    {
        public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0f);

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Engine.invokes.Add(new Engine.Invocation(this, methodName, Time.time + time, repeatRate));

        public void CancelInvoke() => Engine.invokes.RemoveAll(i => i.target == this);

        public void CancelInvoke(string methodName) => Engine.invokes.RemoveAll(i => i.target == this && i.method == methodName);
    }
}
