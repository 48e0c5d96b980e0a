// Stand-in for the Unity engine, the host program the scripts run in. Unity can't be had here, so
// this keeps only the members the scripts call, and the host part a scene needs: messages found by
// name, activation and destruction. Nothing is drawn, played or loaded.
namespace UnityEngine
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;

    public class Object
    {
        public string name;
        internal bool destroyed;

        public static void Destroy(Object obj)
        {
            obj.Remove();
        }

        internal virtual void Remove()
        {
            this.destroyed = true;
        }

        /// <summary>
        /// A destroyed object equals null, as in Unity.
        /// </summary>
        public static bool operator ==(Object a, Object b)
        {
            bool aIsNull = ReferenceEquals(a, null) || a.destroyed;
            bool bIsNull = ReferenceEquals(b, null) || b.destroyed;
            if (aIsNull || bIsNull)
            {
                return aIsNull && bIsNull;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return (other == null) ? this.destroyed : ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class Component : Object
    {
        internal bool awoken;
        internal bool started;

        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get
            {
                return this.gameObject.transform;
            }
        }

        public T GetComponent<T>() where T : Component
        {
            return this.gameObject.GetComponent<T>();
        }

        /// <summary>
        /// Calls the script's own method of that name, private or not, from its class or a base.
        /// </summary>
        internal void Send(string methodName)
        {
            for (Type type = this.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
                    return;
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
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;
    }

    public sealed class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            this.activeSelf = true;
            this.transform = this.AddComponent<Transform>();
        }

        public bool activeSelf { get; private set; }

        public Transform transform { get; private set; }

        /// <summary>
        /// On an active object the component wakes at once; on an inactive one its fields can be
        /// set first, as a loaded scene's are, and it wakes on SetActive(true).
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.name = this.name;
            component.gameObject = this;
            this.components.Add(component);
            if (this.activeSelf)
            {
                this.Wake(component);
            }
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in this.components)
            {
                T found = component as T;
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public void SetActive(bool value)
        {
            if (value == this.activeSelf)
            {
                return;
            }
            this.activeSelf = value;
            foreach (Component component in this.components.ToArray())
            {
                if (value && this.activeSelf)
                {
                    this.Wake(component);
                }
                else if (!value && component.awoken)
                {
                    component.Send("OnDisable");
                }
            }
        }

        /// <summary>
        /// An inactive object gets no message, as in Unity.
        /// </summary>
        public void SendMessage(string methodName)
        {
            if (this.activeSelf)
            {
                foreach (Component component in this.components.ToArray())
                {
                    component.Send(methodName);
                }
            }
        }

        internal Component[] Components()
        {
            return this.components.ToArray();
        }

        internal override void Remove()
        {
            this.SetActive(false);
            foreach (Component component in this.components.ToArray())
            {
                component.Send("OnDestroy");
                component.destroyed = true;
            }
            base.Remove();
        }

        /// <summary>
        /// Awake on the first activation, OnEnable on each, Start once right after the first
        /// OnEnable; a script that deactivates its object stops the rest.
        /// </summary>
        private void Wake(Component component)
        {
            if (!component.awoken)
            {
                component.awoken = true;
                component.Send("Awake");
            }
            if (this.activeSelf)
            {
                component.Send("OnEnable");
            }
            if (this.activeSelf && !component.started)
            {
                component.started = true;
                component.Send("Start");
            }
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    public static class Screen
    {
        public static int width { get; private set; }

        public static int height { get; private set; }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }

    public static class Application
    {
        /// <summary>
        /// The host may set this; there is no network to read it from.
        /// </summary>
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

        public static string loadedLevelName { get; private set; }

        /// <summary>
        /// Records the level; no scene is loaded.
        /// </summary>
        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
        }
    }

    public class Renderer : Component
    {
        public int sortingOrder;
    }

    /// <summary>
    /// Keeps its playback state for the host to read; no particle is simulated.
    /// </summary>
    public class ParticleSystem : Component
    {
        public bool playOnAwake = true;
        public bool enableEmission = true;
        public bool isStopped;
        public int particleCount;

        public void Stop(bool withChildren)
        {
            this.isStopped = true;
        }

        public void Clear()
        {
            this.particleCount = 0;
        }
    }

    public class AudioClip : Object
    {
    }

    /// <summary>
    /// Keeps the clips it was given, for the host to read; there is no sound device.
    /// </summary>
    public class AudioSource : Behaviour
    {
        public readonly List<AudioClip> played = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip)
        {
            this.played.Add(clip);
        }
    }
}
