// Stand-in for the Unity engine, which can't be had here; Engine.Step is the host's frame step.
global using Vector3 = System.Numerics.Vector3;
using System.Collections;
using System.Reflection;
using System.Text.RegularExpressions;

namespace UnityEngine;

public class SerializeField : Attribute { }
public class Canvas : Component { }
public class Collider : Component { }
public class MonoBehaviour : Component { public void StartCoroutine(IEnumerator routine) => Engine.Resume(routine); }
public record WaitForSeconds(float seconds);
public enum KeyCode { LeftShift }
public static class Mathf { public static float Clamp01(float value) => Math.Clamp(value, 0f, 1f); }
public static class Time { public static float deltaTime { get; internal set; } }
public static class Input { public static bool GetKeyDown(KeyCode key) => Engine.keys.Contains(key); }

// Nothing in the game saves a preference.
public static class PlayerPrefs { public static string GetString(string key, string defaultValue) => defaultValue; }

public static class Engine
{
    internal static readonly List<GameObject> objects = new();
    internal static readonly HashSet<Component> awoken = new(), started = new();
    internal static KeyCode[] keys = [];
    static readonly List<(IEnumerator routine, double at)> routines = new();
    static double time;

    public static void Step(float deltaTime, params KeyCode[] pressed)
    {
        (Time.deltaTime, keys, time) = (deltaTime, pressed, time + deltaTime);
        var (live, due) = (objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).ToArray(), routines.Where(r => r.at <= time).ToArray());
        foreach (var c in live) if (started.Add(c)) c.Message("Start");
        foreach (var c in live) c.Message("Update");
        foreach (var r in due) if (routines.Remove(r)) Resume(r.routine);
    }

    internal static void Resume(IEnumerator routine)
    {
        if (routine.MoveNext()) routines.Add((routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
    }
}

public class Object
{
    public static GameObject Instantiate(GameObject original, Transform parent)
    {
        var copy = new GameObject { active = false };
        foreach (var c in original.components) copy.Add((Component)c.MemberwiseClone());
        foreach (var child in original.transform.children) Instantiate(child.gameObject, copy.transform);
        copy.transform.SetParent(parent);
        copy.SetActive(original.active);
        return copy;
    }

    public static void DestroyImmediate(GameObject obj)
    {
        obj.SetActive(false);
        // Child objects get no OnDestroy and stay listed in Engine.objects; Unity destroys
        // children with their parent.
        foreach (var c in obj.components.ToArray()) c.Message("OnDestroy");
        Engine.objects.Remove(obj);
        obj.transform.SetParent(null);
    }
}

public class GameObject : Object
{
    public string tag = "Untagged";
    internal bool active = true;
    internal readonly List<Component> components = new();
    public Transform transform { get; }
    public bool activeInHierarchy => active && (transform.parent?.gameObject.activeInHierarchy ?? true);

    public GameObject()
    {
        transform = new Transform { gameObject = this };
        Engine.objects.Add(this);
    }

    public T AddComponent<T>() where T : Component, new() => (T)Add(new T());
    /// <summary>
    /// No receiver passes silently, where Unity by default logs an error.
    /// </summary>
    public void SendMessage(string methodName, object value) => components.ToList().ForEach(c => c.Message(methodName, value));

    public void SetActive(bool value)
    {
        var was = activeInHierarchy;
        active = value;
        // Only this object's components are told; Unity also sends OnEnable or OnDisable to
        // children whose active state in the hierarchy changes.
        if (was != activeInHierarchy) foreach (var c in components.ToArray()) c.Toggle(value);
    }

    internal Component Add(Component component)
    {
        components.Add(component);
        component.gameObject = this;
        if (activeInHierarchy) component.Toggle(true);
        return component;
    }
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
    public bool CompareTag(string tag) => gameObject.tag == tag;

    internal void Toggle(bool enable)
    {
        if (enable && Engine.awoken.Add(this)) Message("Awake");
        Message(enable ? "OnEnable" : "OnDisable");
    }

    internal void Message(string name, params object[] args) =>
        GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
}

public class Transform : Component
{
    /// <summary>
    /// A plain field: moving a parent leaves its children's positions alone, unlike Unity's world
    /// position.
    /// </summary>
    public Vector3 position;
    internal Transform parent;
    internal readonly List<Transform> children = new();
    public Transform GetChild(int index) => children[index];
    public void SetAsLastSibling() => SetParent(parent);

    internal void SetParent(Transform value)
    {
        parent?.children.Remove(this);
        (parent = value)?.children.Add(this);
    }
}

public static class Resources
{
    // Reads the shipped prefab: objects, each before its parts, m_Father, m_Text.
    public static Object Load(string path, Type systemTypeInstance)
    {
        var owners = new Dictionary<string, GameObject>();
        // A missing file throws here, where Unity's Resources.Load gives null; the type is
        // ignored, and the built objects join the scene at once.
        foreach (var doc in File.ReadAllText($"{AppContext.BaseDirectory}src/Resources/{path}.prefab").Split("--- !u!")[1..])
        {
            string Field(string name) => Regex.Match(doc, name + " ?([^}\n]*)").Groups[1].Value.Trim();
            var owner = owners[Field("&")] = doc.StartsWith("1 ") ? new GameObject() : owners[Field("m_GameObject: {fileID:")];
            if (owners.TryGetValue(Field("m_Father: {fileID:"), out var father)) owner.transform.SetParent(father.transform);
            if (doc.Contains("m_Text:")) owner.AddComponent<UI.Text>().text = Field("m_Text:");
        }
        return owners.Values.First(o => o.transform.parent == null);
    }
}
