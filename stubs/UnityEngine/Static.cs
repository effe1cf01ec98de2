// Stand-in for the Unity engine, which is not rebuilt here: the static services that the scripts
// call (time, screen, audio, levels, log, random, sky, saved settings).
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get { return Engine.Step; } }
        public static float timeScale = 1f;
    }

    public enum ScreenOrientation
    {
        Portrait,
        LandscapeLeft,
        Landscape = LandscapeLeft,
    }

    public static class Screen
    {
        public static ScreenOrientation orientation;
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public static class RenderSettings
    {
        public static Material skybox;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();

        /// <summary>An int from min up to, not including, max.</summary>
        public static int Range(int min, int max)
        {
            return source.Next(min, max);
        }
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            return ints.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }
    }

    public class AsyncOperation
    {
        internal int scene;
        public float progress;
        public bool isDone;
    }

    public static class Application
    {
        public static void LoadLevel(int index)
        {
            SceneManagement.SceneManager.LoadScene(index);
        }

        /// <summary>Progress goes from 0 to 1 over Engine.LoadTime; then isDone, and the scene changes.</summary>
        public static AsyncOperation LoadLevelAsync(int index)
        {
            AsyncOperation operation = new AsyncOperation { scene = index };
            Engine.LoadAsync(operation);
            return operation;
        }
    }
}
