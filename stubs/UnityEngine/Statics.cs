// Plain stand-in of the game engine's static services: clock, random numbers, input, gravity,
// log, quitting, platform facts and editor gizmos.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Fixed frames of 1/60 s.</summary>
    public static class Time
    {
        internal static int frame;
        public static float time => frame / 60f;
        public static float deltaTime => 1 / 60f;
    }

    public static class Random
    {
        static System.Random source = new System.Random();

        public static void InitState(int seed) => source = new System.Random(seed);

        /// <summary>Both ends included.</summary>
        public static float Range(float min, float max) => min + (float)source.NextDouble() * (max - min);

        /// <summary>max excluded.</summary>
        public static int Range(int min, int max) => source.Next(min, max);
    }

    /// <summary>Buttons ("Switch", "GamePad2") and keys held by the host. Down and Up are true in
    /// the one frame after the change.</summary>
    public static class Input
    {
        internal static readonly HashSet<string> held = new HashSet<string>();
        static HashSet<string> before = new HashSet<string>(), now = new HashSet<string>();

        internal static void Step()
        {
            before = now;
            now = new HashSet<string>(held);
        }

        public static bool GetButton(string name) => now.Contains(name);
        public static bool GetButtonDown(string name) => now.Contains(name) && !before.Contains(name);
        public static bool GetButtonUp(string name) => !now.Contains(name) && before.Contains(name);
        public static bool GetKey(KeyCode key) => GetButton(key.ToString());
        public static bool GetKeyDown(KeyCode key) => GetButtonDown(key.ToString());
        public static bool GetKeyUp(KeyCode key) => GetButtonUp(key.ToString());

        /// <summary>A key named in lower case, as "b".</summary>
        public static bool GetKeyDown(string key) => GetKeyDown(Enum.Parse<KeyCode>(key, true));
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine("log " + message);
        public static void LogWarning(object message) => Console.WriteLine("warning " + message);
    }

    public static class Application
    {
        public static void Quit() => Engine.quitting = true;
    }

    /// <summary>Says image effects and render textures are supported, unless the host says not.</summary>
    public static class SystemInfo
    {
        internal static bool supported = true;
        public static bool supportsImageEffects => supported;
        public static bool supportsRenderTextures => supported;
        public static bool SupportsRenderTextureFormat(RenderTextureFormat format) => supported;
    }

    /// <summary>Editor drawing: nothing is drawn in play.</summary>
    public static class Gizmos
    {
        public static Color color;
        public static void DrawWireSphere(Vector3 center, float radius) { }
    }
}
