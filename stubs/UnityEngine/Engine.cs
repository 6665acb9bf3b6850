// Stand-in for the Unity engine's services: Time, Screen, Debug, PlayerPrefs, RuntimePlatform,
// Application, Touch, TouchPhase, Input, WrapMode, Camera, Animator, Sprite, AudioClip and
// AudioSource. The host sets time, screen, paths and touches through Host.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Screen
    {
        public static int width { get; internal set; } = 1280;
        public static int height { get; internal set; } = 720;
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
    }

    public enum RuntimePlatform
    {
        OSXEditor,
        LinuxPlayer,
        IPhonePlayer,
    }

    public static class Application
    {
        public static string dataPath { get; internal set; } = ".";
        public static string persistentDataPath { get; internal set; } = ".";
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
    }

    /// <summary>Kept as lines of key=value in persistentDataPath/PlayerPrefs.txt.</summary>
    public static class PlayerPrefs
    {
        static string path { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

        static Dictionary<string, string> Read()
        {
            var values = new Dictionary<string, string>();
            if (File.Exists(path))
                foreach (string line in File.ReadAllLines(path))
                {
                    int i = line.IndexOf('=');
                    if (i > 0)
                        values[line.Substring(0, i)] = line.Substring(i + 1);
                }
            return values;
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            string value;
            int result;
            return Read().TryGetValue(key, out value) && int.TryParse(value, out result) ? result : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            var values = Read();
            values[key] = value.ToString();
            var lines = new List<string>();
            foreach (var e in values)
                lines.Add(e.Key + "=" + e.Value);
            File.WriteAllLines(path, lines);
        }
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled,
    }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        internal static readonly List<Touch> s_touches = new List<Touch>();

        public static int touchCount { get { return s_touches.Count; } }
        public static Touch GetTouch(int index) { return s_touches[index]; }
    }

    public enum WrapMode
    {
        Once = 1,
    }

    public class Camera : Behaviour
    {
        /// <summary>The first active camera tagged MainCamera.</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in GameObject.s_scene)
                    if (go.tag == "MainCamera" && go.activeInHierarchy && go.GetComponent<Camera>() != null)
                        return go.GetComponent<Camera>();
                return null;
            }
        }

        /// <summary>Without projection: one world unit a pixel, the screen centred on the camera.</summary>
        public Ray ScreenPointToRay(Vector3 _pos)
        {
            Vector3 origin = transform.position + new Vector3(_pos.x - Screen.width * 0.5f, _pos.y - Screen.height * 0.5f, 0);
            return new Ray(origin);
        }
    }

    /// <summary>Keeps the triggers that are set and not yet reset.</summary>
    public class Animator : Behaviour
    {
        readonly HashSet<string> m_triggers = new HashSet<string>();

        public void SetTrigger(string _name) { m_triggers.Add(_name); }
        public void ResetTrigger(string _name) { m_triggers.Remove(_name); }
        public bool IsTriggerSet(string _name) { return m_triggers.Contains(_name); }
    }

    /// <summary>Art is not loaded here: a sprite is a blank placeholder with a name.</summary>
    public class Sprite : Object
    {
    }

    /// <summary>Sound is not played here: a clip is a blank placeholder with a name.</summary>
    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public void Play()
        {
            if (clip != null)
                Debug.Log("Sound: " + clip.name);
        }
    }
}
