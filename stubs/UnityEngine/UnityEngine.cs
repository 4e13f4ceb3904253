// A plain stand-in for the Unity engine: what the scripts and the example call, with no physics, sound or
// rendering. It only records what the engine would have done, for the example and tests to read.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        public float? destroyedAfter; // recorded by Destroy: the delay in seconds

        public static void Destroy(Object obj, float t = 0f) => obj.destroyedAfter = t;

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name) { tag = original.tag };
            copy.transform.position = position;
            original.copies.Add(copy);
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string tag;
        public readonly Transform transform;
        public readonly List<GameObject> copies = new(); // recorded by Instantiate
        readonly List<Component> components = new();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        // Calls the method, private or not, on the object's scripts, as the engine does for OnTriggerEnter.
        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>())
            {
                script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    ?.Invoke(script, new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        // Objects have no children here, so only the object itself is searched.
        public T GetComponentInChildren<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }

    public class Collider : Component { }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;
        public RigidbodyConstraints constraints;
    }

    [System.Flags]
    public enum RigidbodyConstraints
    {
        None = 0,
        FreezePositionX = 1,
        FreezePositionY = 2,
        FreezePositionZ = 4
    }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        public readonly List<AudioClip> clipsPlayed = new();
        public bool stopped;

        public void PlayOneShot(AudioClip clip) => clipsPlayed.Add(clip);
        public void Stop() => stopped = true;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying;

        public void Play() => isPlaying = true;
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

        public static Vector3 zero => new Vector3(0, 0, 0);

        public override string ToString() => $"({x + 0f}, {y + 0f}, {z + 0f})"; // -0 + 0 is 0
    }

    public struct Quaternion
    {
        public static Quaternion identity => default;
    }

    public static class Mathf
    {
        public static float Round(float f) => System.MathF.Round(f); // halves go to the even number
    }
}

namespace UnityEngine.UI
{
    public class Text : Component { }
}
