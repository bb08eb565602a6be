// Stand-in for the Unity engine, a host that cannot run here: only what the scripts in src/ call,
// and the little that whoever plays the engine needs to build objects, parent them and start them.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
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

        public override string ToString() => $"({x}, {y}, {z})";
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public class Sprite
    {
        public string name;
    }

    public class GameObject
    {
        public string name;
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (var component in components)
                if (component is T found)
                    return found;
            return null;
        }

        public void SetActive(bool value) => activeSelf = value;

        /// <summary>Calls the named method, public or not, on every component that has one.</summary>
        public void SendMessage(string methodName)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            // A method that is missing is skipped silently here, while Unity logs an error when no
            // component receives the message.
            foreach (var component in components.ToArray())
                component.GetType().GetMethod(methodName, flags, null, System.Type.EmptyTypes, null)?.Invoke(component, null);
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
    }

    /// <summary>Positions add up along the parents; scale and rotation do not carry to children.</summary>
    public class Transform : Component
    {
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 eulerAngles;

        public Transform parent
        {
            get => parentTransform;
            // This keeps localPosition, so the world position shifts with the new parent, unlike
            // Unity, which keeps the world position and changes the local one.
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        /// <summary>
        /// This matches direct children by exact name only, while Unity's Find also takes
        /// slash-separated paths.
        /// </summary>
        public Transform Find(string name) => children.Find(child => child.gameObject.name == name);

        Vector3 origin => parent == null ? Vector3.zero : parent.position;

        public Vector3 position
        {
            get => new Vector3(origin.x + localPosition.x, origin.y + localPosition.y, origin.z + localPosition.z);
            set => localPosition = new Vector3(value.x - origin.x, value.y - origin.y, value.z - origin.z);
        }

        public void Rotate(Vector3 angles)
        {
            // The % leaves negative sums negative, whereas Unity's eulerAngles reads back in the
            // range 0 to 360.
            eulerAngles = new Vector3((eulerAngles.x + angles.x) % 360, (eulerAngles.y + angles.y) % 360, (eulerAngles.z + angles.z) % 360);
        }
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key) => values.TryGetValue(key, out var value) ? value : 0;

        public static void SetInt(string key, int value) => values[key] = value;

        public static void DeleteAll() => values.Clear();
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        /// <summary>The maximum is excluded.</summary>
        public static int Range(int min, int max) => generator.Next(min, max);
    }

    /// <summary>A camera whose world units are screen pixels.</summary>
    public class Camera
    {
        public static Camera main { get; } = new Camera();

        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    /// <summary>Set by whoever plays the engine.</summary>
    public static class Screen
    {
        /// <summary>
        /// These are writable here so a caller can set the size; in Unity, width and height are
        /// read-only.
        /// </summary>
        public static int width { get; set; }
        public static int height { get; set; }
    }

    public static class Input
    {
        public static bool multiTouchEnabled { get; set; } = true;
    }

    public static class Application
    {
        public static int targetFrameRate { get; set; } = -1;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Image : Component
    {
        public Sprite sprite;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 position;
    }

    public interface IBeginDragHandler
    {
        void OnBeginDrag(PointerEventData eventData);
    }

    public interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public interface IDropHandler
    {
        void OnDrop(PointerEventData eventData);
    }
}
