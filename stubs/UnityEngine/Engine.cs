// Stand-in for the rest of the Unity engine runtime that the game calls: math types, time, input,
// logging, PlayerPrefs (kept in a plain file), camera, audio state (no sound is made), physics
// shapes and messages, sprites and attributes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

        public static float Distance(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z).magnitude;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a = 1)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white { get { return new Color(1, 1, 1); } }
        public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f); } }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "RGBA({0:0.0##}, {1:0.0##}, {2:0.0##}, {3:0.0##})", r, g, b, a);
        }
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max)
        {
            return value < min ? min : value > max ? max : value;
        }
    }

    public static class Random
    {
        static readonly System.Random s_Random = new System.Random();

        public static int Range(int min, int max)
        {
            return s_Random.Next(min, max);
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; private set; }
        public static float time { get; private set; }
        public static float realtimeSinceStartup { get; private set; }

        internal static void Advance()
        {
            // Every frame lasts exactly Host.FrameTime here, scaled by timeScale, whereas Unity
            // measures the real time that passed, so deltaTime and realtimeSinceStartup in this
            // stub never vary from frame to frame.
            deltaTime = Host.FrameTime * timeScale;
            time += deltaTime;
            realtimeSinceStartup += Host.FrameTime;
        }

        internal static void Reset()
        {
            timeScale = 1;
            deltaTime = time = realtimeSinceStartup = 0;
        }
    }

    public enum KeyCode
    {
        None,
        Escape,
        Return,
        Space
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> s_KeysDown = new HashSet<KeyCode>();
        internal static bool s_MouseDown;

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetKeyDown(KeyCode key)
        {
            return s_KeysDown.Contains(key);
        }

        public static bool GetMouseButtonDown(int button)
        {
            // Only the left button (0) can ever report a click in this stub; Unity also reports
            // the right (1) and middle (2) buttons.
            return button == 0 && s_MouseDown;
        }

        internal static void Reset()
        {
            s_KeysDown.Clear();
            s_MouseDown = false;
            mousePosition = Vector3.zero;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine("Warning: " + message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }

    public enum RuntimePlatform
    {
        WindowsEditor,
        Android,
        IPhonePlayer
    }

    public static class Application
    {
        /// <summary>
        /// The platform is always Android in this stub, whatever the code runs on; Unity reports
        /// the platform the player actually runs on.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

        public static void LoadLevel(int index)
        {
            SceneManagement.SceneManager.LoadScene(index);
        }
    }

    public static class RenderSettings
    {
        public static bool fog;
    }

    public static class Resources
    {
        // There are no assets here.
        public static Object Load(string path)
        {
            return null;
        }
    }

    /// <summary>Values by key, kept in PlayerPrefs.txt in the working directory.</summary>
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, object> s_Values;

        static Dictionary<string, object> Values
        {
            get
            {
                if (s_Values == null)
                {
                    s_Values = new Dictionary<string, object>();
                    if (File.Exists(FileName))
                    {
                        foreach (string[] f in File.ReadAllLines(FileName).Select(l => l.Split('\t')).Where(f => f.Length == 3))
                        {
                            s_Values[f[1]] = f[0] == "int" ? int.Parse(f[2], CultureInfo.InvariantCulture)
                                : f[0] == "float" ? float.Parse(f[2], CultureInfo.InvariantCulture) : (object)f[2];
                        }
                    }
                }
                return s_Values;
            }
        }

        static T Get<T>(string key, T defaultValue)
        {
            return Values.TryGetValue(key, out object v) && v is T t ? t : defaultValue;
        }

        public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
        public static float GetFloat(string key, float defaultValue = 0) { return Get(key, defaultValue); }
        public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
        public static void SetInt(string key, int value) { Values[key] = value; }
        public static void SetFloat(string key, float value) { Values[key] = value; }
        public static void SetString(string key, string value) { Values[key] = value; }

        public static void Save()
        {
            File.WriteAllLines(FileName, Values.Select(kv => string.Format(CultureInfo.InvariantCulture, "{0}\t{1}\t{2}",
                kv.Value is int ? "int" : kv.Value is float ? "float" : "string", kv.Key, kv.Value)));
        }

        internal static void Reset()
        {
            s_Values = null;
            File.Delete(FileName);
        }
    }

    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                // Unity's Camera.main gives only an enabled camera tagged MainCamera; this stub
                // ignores the Camera component's enabled flag and checks only the object's active
                // state, tag and the presence of a Camera.
                GameObject go = Host.Objects.Find(o => o.activeInHierarchy && o.tag == "MainCamera" && o.GetComponent<Camera>() != null);
                return go != null ? go.GetComponent<Camera>() : null;
            }
        }
    }

    public class AudioListener : Behaviour
    {
    }

    public class AudioClip : Object
    {
        public AudioClip(string name)
        {
            this.name = name;
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1;
        public bool loop { get; set; }
        public float maxDistance { get; set; } = 500;
        /// <summary>
        /// Here isPlaying turns false only through Stop, since no sound is made; in Unity it also
        /// turns false by itself when a non-looping clip reaches its end.
        /// </summary>
        public bool isPlaying { get; private set; }

        public void Play()
        {
            if (Playable())
            {
                isPlaying = true;
                Debug.Log("[Audio] " + name + " plays " + (clip ? clip.name : "nothing"));
            }
        }

        public void Stop()
        {
            isPlaying = false;
        }

        public void PlayOneShot(AudioClip clip)
        {
            if (Playable())
            {
                Debug.Log("[Audio] " + name + " plays once " + (clip ? clip.name : "nothing"));
            }
        }

        bool Playable()
        {
            if (!enabled || !gameObject.activeInHierarchy)
            {
                Debug.LogWarning("Can not play a disabled audio source");
                return false;
            }
            return true;
        }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider
    {
    }

    public class Collision
    {
        public Collision(Vector3 relativeVelocity, Collider collider)
        {
            this.relativeVelocity = relativeVelocity;
            this.collider = collider;
        }

        public Vector3 relativeVelocity { get; private set; }
        public Collider collider { get; private set; }
    }

    public class Sprite : Object
    {
        public Sprite(string name)
        {
            this.name = name;
        }
    }

    public class TextMesh : Component
    {
        public string text { get; set; } = "";
    }

    public class AsyncOperation
    {
        internal int m_Scene;

        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
        public bool allowSceneActivation { get; set; } = true;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class TooltipAttribute : Attribute
    {
        public TooltipAttribute(string tooltip)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }
}
