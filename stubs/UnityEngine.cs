// Stand-in for the Unity engine: not the engine, just the members that the game's scripts call,
// so that they build and run outside Unity. PlayerPrefs is the one part that does real work.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        bool destroyed = false;

        /// <summary>
        /// Takes effect at once and also marks the GameObject's components, unlike Unity, which
        /// destroys the object at the end of the current frame; here the object compares equal to
        /// null right after the call.
        /// </summary>
        public static void Destroy(Object _obj)
        {
            GameObject go = _obj as GameObject;
            if (go != null)
            {
                foreach (Component comp in go.components)
                {
                    comp.destroyed = true;
                }
            }
            _obj.destroyed = true;
        }

        // As in the engine, a destroyed object compares equal to null.
        public static bool operator ==(Object _a, Object _b)
        {
            bool aNull = (object)_a == null || _a.destroyed;
            bool bNull = (object)_b == null || _b.destroyed;
            if (aNull || bNull)
            {
                return aNull == bNull;
            }
            return ReferenceEquals(_a, _b);
        }

        public static bool operator !=(Object _a, Object _b)
        {
            return !(_a == _b);
        }

        public override bool Equals(object _other)
        {
            return this == _other as Object;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        public Transform transform;
        public bool activeSelf = true;

        public GameObject(string _name)
        {
            name = _name;
            transform = AddComponent<Transform>();
        }

        /// <summary>
        /// Only sets the flag, unlike Unity, where SetActive also calls OnEnable or OnDisable on
        /// the components and deactivates the children in the hierarchy.
        /// </summary>
        public void SetActive(bool _value)
        {
            activeSelf = _value;
        }

        public T AddComponent<T>() where T : Component
        {
            T comp = Activator.CreateInstance<T>();
            comp.gameObject = this;
            components.Add(comp);
            Call(comp, "Awake", null);
            return comp;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.Find(_comp => _comp is T) as T;
        }

        // The host delivers Start, LateUpdate, OnApplicationPause and OnApplicationQuit this way.
        public void SendMessage(string _methodName, object _value = null)
        {
            // A method name that no component has is passed over silently, unlike Unity, whose
            // default option logs an error when no receiver is found.
            foreach (Component comp in components.ToArray())
            {
                Call(comp, _methodName, _value);
            }
        }

        static void Call(Component _comp, string _methodName, object _value)
        {
            MethodInfo method = _comp.GetType().GetMethod(_methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
            {
                method.Invoke(_comp, method.GetParameters().Length == 0 ? null : new object[] { _value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
    }

    public class MonoBehaviour : Component
    {
    }

    public struct Vector3
    {
        public static Vector3 zero
        {
            get { return new Vector3(); }
        }
    }

    public struct Color
    {
        public float r, g, b;

        public Color(float _r, float _g, float _b)
        {
            r = _r;
            g = _g;
            b = _b;
        }
    }

    public static class Application
    {
        // Opens nothing: prints the address.
        public static void OpenURL(string _url)
        {
            Console.WriteLine("[OpenURL] " + _url);
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        // Plays nothing: prints the clip's name.
        public void PlayOneShot(AudioClip _clip)
        {
            Console.WriteLine("[Sound] " + _clip.name);
        }
    }

    public static class Resources
    {
        // No assets ship: every asset is a blank placeholder that bears the asked name.
        public static T Load<T>(string _path) where T : Object, new()
        {
            // Never null, unlike Unity, whose Resources.Load gives null when no asset lies at the
            // path.
            T asset = new T();
            asset.name = _path;
            return asset;
        }
    }

    // Keeps string, int and float values; Save writes them to one plain text file in the current
    // folder, a line each (key, type, escaped value), and the first use reads that file back.
    public static class PlayerPrefs
    {
        const string FILE_NAME = "PlayerPrefs.txt";
        static Dictionary<string, object> prefs = null;

        static Dictionary<string, object> Prefs
        {
            get
            {
                if (prefs == null)
                {
                    prefs = new Dictionary<string, object>();
                    string[] lines = File.Exists(FILE_NAME) ? File.ReadAllLines(FILE_NAME) : new string[0];
                    foreach (string line in lines)
                    {
                        string[] parts = line.Split('\t');
                        string val = Uri.UnescapeDataString(parts[2]);
                        switch (parts[1])
                        {
                        case "i":
                            prefs[parts[0]] = int.Parse(val, CultureInfo.InvariantCulture);
                            break;
                        case "f":
                            prefs[parts[0]] = float.Parse(val, CultureInfo.InvariantCulture);
                            break;
                        default:
                            prefs[parts[0]] = val;
                            break;
                        }
                    }
                }
                return prefs;
            }
        }

        public static bool HasKey(string _key)
        {
            return Prefs.ContainsKey(_key);
        }

        public static void DeleteKey(string _key)
        {
            Prefs.Remove(_key);
        }

        public static string GetString(string _key, string _default = "")
        {
            object val;
            return Prefs.TryGetValue(_key, out val) && val is string ? (string)val : _default;
        }

        public static int GetInt(string _key, int _default = 0)
        {
            object val;
            return Prefs.TryGetValue(_key, out val) && val is int ? (int)val : _default;
        }

        public static float GetFloat(string _key, float _default = 0f)
        {
            object val;
            return Prefs.TryGetValue(_key, out val) && val is float ? (float)val : _default;
        }

        public static void SetString(string _key, string _value)
        {
            Prefs[_key] = _value;
        }

        public static void SetInt(string _key, int _value)
        {
            Prefs[_key] = _value;
        }

        public static void SetFloat(string _key, float _value)
        {
            Prefs[_key] = _value;
        }

        /// <summary>
        /// Writes only when called, unlike Unity, which also writes the preferences to disk on its
        /// own when the application quits.
        /// </summary>
        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, object> pair in Prefs)
            {
                string type = pair.Value is int ? "i" : pair.Value is float ? "f" : "s";
                lines.Add(pair.Key + "\t" + type + "\t" + Uri.EscapeDataString(Convert.ToString(pair.Value, CultureInfo.InvariantCulture)));
            }
            File.WriteAllLines(FILE_NAME, lines);
        }
    }
}
