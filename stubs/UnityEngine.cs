// Stand-in for the Unity engine: only the members that MainMenu, the start and the tests call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class MonoBehaviour
    {
    }

    public class AudioSource
    {
        public bool enabled = true;
    }

    public class GameObject
    {
        public string name;
        public bool activeSelf = true;
        private readonly AudioSource audioSource = new AudioSource();

        public GameObject(string name) => this.name = name;

        public void SetActive(bool value) => activeSelf = value;

        /// <summary>
        /// Any T gets this object's single AudioSource, so a T other than AudioSource throws on the
        /// cast, whereas Unity returns null for a missing component.
        /// </summary>
        public T GetComponent<T>() => (T)(object)audioSource;
    }

    public static class Time
    {
        public static float timeScale = 1;
    }

    // Saved as key=value lines in a file in the working folder, so values outlive a launch.
    public static class PlayerPrefs
    {
        private const string FileName = "playerprefs.txt";

        private static Dictionary<string, int> Load() => File.Exists(FileName)
            ? File.ReadAllLines(FileName).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key) => Load().GetValueOrDefault(key);

        public static void SetInt(string key, int value)
        {
            var prefs = Load();
            prefs[key] = value;
            File.WriteAllLines(FileName, prefs.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class QualitySettings
    {
        private static int level;

        public static void SetQualityLevel(int index) => level = index;

        public static int GetQualityLevel() => level;
    }

    public static class Application
    {
        public const string identifier = "com.example.mainmenu";

        /// <summary>
        /// This stub only prints, where Unity's Quit closes the running player.
        /// </summary>
        public static void Quit() => Console.WriteLine("Quit");

        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Console.WriteLine("LoadScene " + sceneName);
    }
}
