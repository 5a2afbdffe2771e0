// Stand-in for the Unity engine, which is not rebuilt: assets, audio and saved preferences. No
// sound is made; an AudioSource only keeps what it was told to play.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        public byte[] bytes;
    }

    public class AudioClip : Object
    {
    }

    public static class Resources
    {
        /// <summary>
        /// The file of that name, with any extension, under the program's Resources folder: an
        /// AudioClip for a .wav file, a TextAsset otherwise, and null when there is none.
        /// </summary>
        public static Object Load(string path)
        {
            string full = Path.Combine(System.AppContext.BaseDirectory, "Resources", path);
            string folder = Path.GetDirectoryName(full);
            string file = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(full) + ".*").FirstOrDefault() : null;
            if (file == null)
            {
                return null;
            }
            if (Path.GetExtension(file) == ".wav")
            {
                return new AudioClip { name = Path.GetFileName(path) };
            }
            return new TextAsset { name = Path.GetFileName(path), bytes = File.ReadAllBytes(file) };
        }
    }

    public class AudioListener : Behaviour
    {
    }

    public class AudioSource : Behaviour
    {
        public bool playOnAwake = true;
        public bool loop;
        public AudioClip clip;
        public float volume = 1;
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
        public void Pause() => isPlaying = false;
        public void Stop() => isPlaying = false;
    }

    /// <summary>
    /// Kept in a file in the running program's own folder.
    /// </summary>
    public static class PlayerPrefs
    {
        private static readonly string path = Path.Combine(System.AppContext.BaseDirectory, "PlayerPrefs.txt");
        private static readonly Dictionary<string, string> prefs = File.Exists(path)
            ? File.ReadAllLines(path).Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair[1])
            : new Dictionary<string, string>();

        public static int GetInt(string key, int defaultValue) => prefs.TryGetValue(key, out string value) ? int.Parse(value) : defaultValue;
        public static string GetString(string key, string defaultValue) => prefs.TryGetValue(key, out string value) ? value : defaultValue;
        public static void SetInt(string key, int value) => prefs[key] = value.ToString();
        public static void SetString(string key, string value) => prefs[key] = value;
        public static void Save() => File.WriteAllLines(path, prefs.Select(pair => pair.Key + "=" + pair.Value));
        public static void DeleteAll() => prefs.Clear();
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
    }
}
