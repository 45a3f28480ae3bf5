// Stand-in of the Unity engine, written from what the game's scripts call: values, time and the console.
using System;

namespace UnityEngine;

public struct Vector3(float x, float y, float z)
{
    public float x = x;
    public float y = y;
    public float z = z;
    public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
}

public struct Quaternion
{
    public static Quaternion identity => default;
}

public static class Mathf
{
    // Halves go to the even number.
    public static float Round(float f) => MathF.Round(f);
}

public static class Time
{
    public static float deltaTime { get; internal set; }
}

public static class Debug
{
    internal static bool paused;
    public static void Log(object message) => Console.WriteLine(message);
    // Pauses at once: the rest of this frame and later frames do nothing.
    public static void Break() => paused = true;
}

public class WaitForSeconds(float seconds)
{
    internal readonly float seconds = seconds;
}
