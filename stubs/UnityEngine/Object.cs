// Stand-in of the Unity engine, written from what the game's scripts call: objects and their components.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine;

/// <summary>
/// Instantiate ignores rotation, copies no children and fails unless given a GameObject, unlike
/// Unity, which applies the rotation, clones the hierarchy and accepts any Object.
/// </summary>
public class Object
{
    public string name;

    // Copies a GameObject's components with all their fields; the copy is active and in the scene.
    public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
    {
        GameObject source = original as GameObject;
        GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
        copy.transform.position = position;
        foreach (Component component in source.components.Where(c => !(c is Transform)))
        {
            Component clone = (Component)component.MemberwiseClone();
            clone.gameObject = copy;
            copy.components.Add(clone);
        }
        return copy as T;
    }
}

public class GameObject : Object
{
    public string tag = "Untagged";
    internal readonly List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        Engine.objects.Add(this);
    }

    public Transform transform { get; }
    public bool activeSelf { get; private set; } = true;
    public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

    // Skips objects that are inactive in the hierarchy.
    public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

    public void SetActive(bool value) => activeSelf = value;
    public bool CompareTag(string tag) => this.tag == tag;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }
}

public class Component : Object
{
    public bool enabled = true;
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public bool CompareTag(string tag) => gameObject.CompareTag(tag);
    public T GetComponent<T>() => gameObject.GetComponent<T>();

    public bool TryGetComponent<T>(out T component)
    {
        component = GetComponent<T>();
        return component != null;
    }

    // This object first, then each parent up the hierarchy.
    public T GetComponentInParent<T>()
    {
        T component = GetComponent<T>();
        return component != null || transform.parent == null ? component : transform.parent.GetComponentInParent<T>();
    }
}

public class Transform : Component
{
    /// <summary>
    /// A plain field, so a child keeps its position when its parent moves, unlike Unity, where a
    /// child's world position follows its parent.
    /// </summary>
    public Vector3 position;
    public Transform parent;

    // A direct child by name, inactive ones too.
    public Transform Find(string name) => Engine.objects.FirstOrDefault(o => o.transform.parent == this && o.name == name)?.transform;
}

public class MonoBehaviour : Component
{
    public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(routine);
}
