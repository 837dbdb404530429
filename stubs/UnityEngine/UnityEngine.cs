// Stand-in for the Unity engine: only the members that the scripts, example and tests call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute
{
}

public struct Vector3
{
    public static readonly Vector3 zero;
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

    public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);

    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);

    public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
    {
        Vector3 delta = target + current * -1;
        return delta.magnitude <= maxDistanceDelta ? target : current + delta * (maxDistanceDelta / delta.magnitude);
    }

    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public struct Quaternion
{
    public static readonly Quaternion identity = new(0, 0, 0, 1);
    public float x, y, z, w;

    public Quaternion(float x, float y, float z, float w) => (this.x, this.y, this.z, this.w) = (x, y, z, w);
}

// No parents here: local and world values are one.
public class Transform
{
    public Vector3 position, localScale = new(1, 1, 1);
    public Quaternion rotation = Quaternion.identity;

    public Vector3 localPosition { get => position; set => position = value; }

    public Quaternion localRotation { get => rotation; set => rotation = value; }
}

public class GameObject
{
    public Transform transform = new();
    public bool activeSelf = true;

    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        T behaviour = new T { transform = transform };
        PlayerLoop.scene.Add(behaviour);
        return behaviour;
    }
}

public class MonoBehaviour
{
    public Transform transform { get; internal set; }

    public void Invoke(string methodName, float time) => PlayerLoop.invokes.Add((Time.time + time, this, methodName));
}

// Plays the frames of Unity's player.
public static class PlayerLoop
{
    internal static List<MonoBehaviour> scene = new();
    internal static List<(float due, MonoBehaviour behaviour, string method)> invokes = new();
    static int started;

    public static void Clear()
    {
        scene.Clear();
        invokes.Clear();
        Time.time = started = 0;
    }

    public static void PlayFrame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        scene.Skip(started).ToList().ForEach(behaviour => Call(behaviour, "Start"));
        started = scene.Count;
        scene.ForEach(behaviour => Call(behaviour, "Update"));
        Time.time += deltaTime;
        var due = invokes.FindAll(invoke => invoke.due <= Time.time);
        invokes.RemoveAll(due.Contains);
        due.ForEach(invoke => Call(invoke.behaviour, invoke.method));
    }

    static void Call(MonoBehaviour behaviour, string method) => behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null);
}

public static class Time
{
    public static float deltaTime, time;
}

public static class Random
{
    static readonly System.Random random = new();

    /// <summary>
    /// max itself is never returned here, since NextSingle stays below 1; Unity's float Range
    /// includes max.
    /// </summary>
    public static float Range(float min, float max) => min + random.NextSingle() * (max - min);

    public static Vector3 insideUnitSphere
    {
        get
        {
            var point = new Vector3(Range(-1, 1), Range(-1, 1), Range(-1, 1));
            return point.magnitude > 1 ? insideUnitSphere : point;
        }
    }
}

// No scenes and no browser here: each prints one line.
public static class Application
{
    public static void LoadLevel(string name) => Console.WriteLine("LoadLevel " + name);

    public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
}

// Kept in a file in the working folder, to outlive the run.
public static class PlayerPrefs
{
    const string path = "PlayerPrefs.txt";

    static readonly Dictionary<string, int> prefs = File.Exists(path) ? File.ReadLines(path).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1])) : new();

    public static int GetInt(string key) => prefs.GetValueOrDefault(key);

    /// <summary>
    /// Each SetInt writes the whole file at once here. Unity defers the disk write until the
    /// application quits or PlayerPrefs.Save is called.
    /// </summary>
    public static void SetInt(string key, int value)
    {
        prefs[key] = value;
        File.WriteAllLines(path, prefs.Select(pair => pair.Key + "=" + pair.Value));
    }

    public static void DeleteAll()
    {
        prefs.Clear();
        File.Delete(path);
    }
}
