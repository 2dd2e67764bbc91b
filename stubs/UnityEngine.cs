// Stands in for Unity's UnityEngine.
using System.Reflection;

namespace UnityEngine;

public class Object {
    public string name;
    bool destroyed;
    /// <summary>
    /// Marks the object dead at once, so its bool test fails immediately; Unity defers destruction
    /// until the current frame's update ends.
    /// </summary>
    public static void Destroy(Object obj) => obj.destroyed = true;
    public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;
}

public class GameObject : Object {
    static List<GameObject> all = new();
    List<Component> components = new();
    public string tag;
    public Transform transform;
    public bool activeSelf = true;

    public GameObject(string name) {
        this.name = name;
        transform = AddComponent<Transform>();
        all.Add(this);
    }

    public static GameObject Find(string name) => all.FindLast(obj => obj.name == name && obj.activeSelf && obj);
    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new() {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public void SendMessage(string methodName, object value) {
        foreach (var script in components.OfType<MonoBehaviour>()) {
            script.Call(methodName, value is SendMessageOptions ? null : new[] { value });
        }
    }
}

public enum SendMessageOptions { DontRequireReceiver }

public class Component : Object {
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public bool CompareTag(string tag) => gameObject.tag == tag;
}

public class Transform : Component {
    public Vector3 position;
    public Quaternion rotation;
}

public class Behaviour : Component { public bool enabled = true; }

public class MonoBehaviour : Behaviour {
    internal object Call(string methodName, object[] args) =>
        GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);

    /// <summary>
    /// Runs the whole coroutine inside this call, skipping every wait; Unity resumes it across
    /// frames.
    /// </summary>
    public void StartCoroutine(string methodName) {
        var routine = (System.Collections.IEnumerator)Call(methodName, null);
        while (routine.MoveNext()) { }
    }
}

public class Collider : Component { }
public class Renderer : Component { public Material sharedMaterial; }
public class Material { public Color color; }

public class AudioClip : Object { }
public class AudioSource : Behaviour {
    public bool isPlaying;
    public void Play() => isPlaying = true;
    public void Stop() => isPlaying = false;
    public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
}

public record struct Vector3(float x, float y, float z) { public static readonly Vector3 zero; }

public struct Quaternion { }
public record struct Color(float r, float g, float b, float a) {
    public static readonly Color red = new(1, 0, 0, 1);
    public static readonly Color white = new(1, 1, 1, 1);
}

public struct UIVertex { public Vector3 position; }
public enum CursorLockMode { None, Locked }

public static class Input {
    public static int mouseButtonDown = -1;
    public static bool GetMouseButtonDown(int button) => button == mouseButtonDown;
}

public static class Screen { public static bool lockCursor; }
public static class Cursor { public static CursorLockMode lockState; }

public static class Application {
    public static string loadedLevelName;
    /// <summary>
    /// Only records the name; Unity actually loads the scene.
    /// </summary>
    public static void LoadLevel(string name) => loadedLevelName = name;
}

public static class Mathf { public static float Floor(float f) => MathF.Floor(f); }

/// <summary>
/// Fixed at 0.02 here; Unity's value changes every frame.
/// </summary>
public static class Time { public const float deltaTime = 0.02f; }
public class WaitForSeconds { public WaitForSeconds(float seconds) { } }
public class RequireComponent : Attribute { public RequireComponent(Type requiredComponent) { } }
