// Stand-in for the Unity engine's Resources.Load and TextAsset. Files are read from
// Application.dataPath/Resources, paths without extension and case-insensitive as in Unity.
// A prefab is a text file (.prefab) that Load<GameObject> builds into live objects:
//   Name Component Component #Tag !      an object; two more spaces of indent make it a child;
//                                        '#Tag' sets its tag, '!' leaves it inactive
//   Component.field = value              sets a field of that object's component; the value is
//                                        text, a number, true/false, x,y,z, or @path (@path @path for an
//                                        array): the object at that path from the root, or its
//                                        component of the field's type
// Awake runs once every object and field is set. Sprites and sounds are blank placeholders.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        public byte[] bytes { get; internal set; }
        public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }
    }

    public static class Resources
    {
        static string FindFile(string _path)
        {
            string root = Path.Combine(Application.dataPath, "Resources");
            if (!Directory.Exists(root))
                return null;
            string want = _path.Replace('\\', '/').ToLowerInvariant();
            foreach (string file in Directory.GetFiles(root, "*", SearchOption.AllDirectories))
            {
                string rel = Path.GetRelativePath(root, file).Replace('\\', '/');
                rel = rel.Substring(0, rel.Length - Path.GetExtension(rel).Length);
                if (rel.ToLowerInvariant() == want)
                    return file;
            }
            return null;
        }

        public static T Load<T>(string _path) where T : Object
        {
            // A sprite or clip is made for any path, even one with no file. Unity's Load returns
            // null when nothing is found at the path.
            if (typeof(T) == typeof(Sprite))
                return (T)(Object)new Sprite { name = _path };
            if (typeof(T) == typeof(AudioClip))
                return (T)(Object)new AudioClip { name = _path };

            string file = FindFile(_path);
            if (file == null)
                return null;
            if (typeof(T) == typeof(TextAsset))
                return (T)(Object)new TextAsset { name = Path.GetFileNameWithoutExtension(file), bytes = File.ReadAllBytes(file) };
            // Returns live scene objects built from the text file. Unity's Load<GameObject>
            // returns the prefab asset, which joins the scene only when instantiated.
            if (typeof(T) == typeof(GameObject))
                return (T)(Object)BuildPrefab(File.ReadAllLines(file));
            return null;
        }

        static readonly Dictionary<string, Type> s_types = new Dictionary<string, Type>();

        static Type FindType(string _name)
        {
            Type found;
            if (s_types.TryGetValue(_name, out found))
                return found;
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = asm.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types; }
                foreach (Type t in types)
                    if (t != null && (t.Name == _name || t.FullName == _name) && typeof(Component).IsAssignableFrom(t))
                        return s_types[_name] = t;
            }
            throw new Exception("prefab: no component type " + _name);
        }

        static GameObject BuildPrefab(string[] _lines)
        {
            var paths = new Dictionary<string, GameObject>();
            var stack = new List<GameObject>();
            var fields = new List<KeyValuePair<GameObject, string>>();
            GameObject root = null;
            GameObject current = null;

            foreach (string raw in _lines)
            {
                string line = raw.TrimEnd();
                if (line.Trim().Length == 0 || line.TrimStart().StartsWith("//"))
                    continue;
                if (line.Contains("="))
                {
                    fields.Add(new KeyValuePair<GameObject, string>(current, line.Trim()));
                    continue;
                }

                int depth = (line.Length - line.TrimStart().Length) / 2;
                string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
                current = new GameObject(words[0]);
                bool active = true;
                for (int i = 1; i < words.Length; ++i)
                {
                    if (words[i] == "!")
                        active = false;
                    else if (words[i].StartsWith("#"))
                        current.tag = words[i].Substring(1);
                    else
                        current.AddComponentNoAwake(FindType(words[i]));
                }
                current.SetActiveNoAwake(active);

                stack.RemoveRange(depth, stack.Count - depth);
                if (depth == 0)
                    root = current;
                else
                    current.transform.parent = stack[depth - 1].transform;
                stack.Add(current);

                string path = "";
                for (int i = 1; i < stack.Count; ++i)
                    path += (i > 1 ? "/" : "") + stack[i].name;
                paths[path] = current;
            }

            foreach (var f in fields)
                SetField(f.Key, f.Value, paths);

            // Awake runs on load here for the active tree. In Unity, loading a prefab runs no
            // Awake; that comes only with Instantiate.
            if (root.activeSelf)
                root.AwakeTree();
            return root;
        }

        static void SetField(GameObject _obj, string _line, Dictionary<string, GameObject> _paths)
        {
            int eq = _line.IndexOf('=');
            string left = _line.Substring(0, eq).Trim();
            string value = _line.Substring(eq + 1).Trim();
            int dot = left.LastIndexOf('.');
            Component comp = _obj.GetComponent(FindType(left.Substring(0, dot)));
            string member = left.Substring(dot + 1);

            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            FieldInfo field = null;
            PropertyInfo prop = null;
            for (Type t = comp.GetType(); field == null && prop == null && t != null; t = t.BaseType)
            {
                field = t.GetField(member, flags | BindingFlags.DeclaredOnly);
                prop = field == null ? t.GetProperty(member, flags | BindingFlags.DeclaredOnly) : null;
            }
            if (field == null && prop == null)
                throw new Exception("prefab: no member " + left);
            Type type = field != null ? field.FieldType : prop.PropertyType;

            object result;
            if (value.StartsWith("@") && type.IsArray)
            {
                string[] refs = value.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                Array array = Array.CreateInstance(type.GetElementType(), refs.Length);
                for (int i = 0; i < refs.Length; ++i)
                    array.SetValue(Reference(refs[i], type.GetElementType(), _paths), i);
                result = array;
            }
            else if (value.StartsWith("@"))
                result = Reference(value, type, _paths);
            else if (type == typeof(Vector3))
            {
                string[] xyz = value.Split(',');
                result = new Vector3(float.Parse(xyz[0], CultureInfo.InvariantCulture), float.Parse(xyz[1], CultureInfo.InvariantCulture), float.Parse(xyz[2], CultureInfo.InvariantCulture));
            }
            else if (type.IsEnum)
                result = Enum.Parse(type, value);
            else
                result = Convert.ChangeType(value, type, CultureInfo.InvariantCulture);

            if (field != null)
                field.SetValue(comp, result);
            else
                prop.SetValue(comp, result);
        }

        static object Reference(string _ref, Type _type, Dictionary<string, GameObject> _paths)
        {
            GameObject go;
            if (!_paths.TryGetValue(_ref.Substring(1), out go))
                throw new Exception("prefab: no object " + _ref);
            if (_type == typeof(GameObject))
                return go;
            object comp = go.GetComponent(_type);
            if (comp == null)
                throw new Exception("prefab: " + _ref + " has no " + _type.Name);
            return comp;
        }
    }
}
