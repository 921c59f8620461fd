// A stand-in for Unity, the host that can't be had here: values, assets, media and the static services.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public struct Vector4
    {
        public float x, y, z, w;
        public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
    }

    /// <summary>
    /// Keeps the angles it was made from.
    /// </summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;
        public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1, 1, 1);
        public static Color red => new Color(1, 0, 0);
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    /// <summary>
    /// Blank placeholders: a name and nothing else.
    /// </summary>
    public class Sprite : Object {}
    public class AudioClip : Object {}

    public class AnimationClip : Object
    {
        public float length { get; set; }
    }

    public class AudioSource : MonoBehaviour
    {
        public AudioClip clip { get; set; }
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = clip != null;
        public void Pause() => isPlaying = false;
    }

    public class Animator : MonoBehaviour
    {
        public float speed { get; set; } = 1;
    }

    /// <summary>
    /// Plays until its clip's length has passed in game time.
    /// </summary>
    public class Animation : MonoBehaviour
    {
        public AnimationClip clip;
        float played = float.NegativeInfinity;
        public bool isPlaying => clip != null && Time.time < played + clip.length;
        public void Play() => played = Time.time;
    }

    public class TextAreaAttribute : Attribute {}

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
        public static void LogException(Exception exception) => LogError(exception.GetType().Name + ": " + exception.Message);
    }

    public static class Application
    {
        /// <summary>
        /// Set by Quit, for the host to end on.
        /// </summary>
        public static bool quitRequested { get; private set; }
        public static void Quit() => quitRequested = true;
    }

    /// <summary>
    /// Game time: a fixed 1/60 s a frame.
    /// </summary>
    public static class Time
    {
        public static float deltaTime => 1f / 60;
        public static float time => Engine.frameCount * deltaTime;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
    }
}
