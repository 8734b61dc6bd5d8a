// Stand-in for the Unity engine: only what src/Assets and the example call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Component
{
    public GameObject gameObject;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public bool CompareTag(string tag) => gameObject.tag == tag;
}

public class MonoBehaviour : Component { }

public class Collider2D : Component { }

public class GameObject
{
    public static List<GameObject> sceneObjects = new();
    public string tag;
    public bool activeSelf = true;
    List<Component> components = new();

    public GameObject() => sceneObjects.Add(this);
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => components.Find(c => c is T) is T t ? t : default;
    /// <summary>
    /// In this stub it searches only this object, unlike Unity, which also searches its children.
    /// </summary>
    public T GetComponentInChildren<T>() => GetComponent<T>();
    public bool TryGetComponent<T>(out T component) => (component = GetComponent<T>()) != null;
    /// <summary>
    /// This stub also returns inactive objects, unlike Unity, which finds only active ones.
    /// </summary>
    public static GameObject FindGameObjectWithTag(string tag) => sceneObjects.Find(o => o.tag == tag);

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public void SendMessage(string methodName, params object[] value)
    {
        foreach (var c in components)
            c.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                ?.Invoke(c, value);
    }
}

public enum KeyCode { E, Escape }

public static class Input
{
    public static KeyCode? keyDown;
    public static bool GetKeyDown(KeyCode key) => keyDown == key;
}

public static class Time { public static float timeScale = 1f; }

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public class SerializeField : Attribute { }
