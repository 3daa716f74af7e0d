// Stands in for the Unity engine's player loop: what the host drives the stand-in with. It keeps
// the scene's objects, builds registered scenes, runs the scripts' Awake, Start and Update as the
// engine does, copies objects for Instantiate as the engine's serialization does, delivers
// messages, and takes each frame's input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        private static readonly List<GameObject> s_objects = new List<GameObject>();
        private static readonly List<Object> s_toDestroy = new List<Object>();
        private static readonly Dictionary<string, Action> s_scenes = new Dictionary<string, Action>();
        private static readonly Dictionary<string, MethodInfo> s_methods = new Dictionary<string, MethodInfo>();
        private static bool s_building;
        internal static string s_pendingScene;

        // Where Debug.Log and the stand-ins print.
        public static TextWriter Output = Console.Out;

        // Application.persistentDataPath: PlayerPrefs and screenshots.
        public static string DataPath = Path.Combine(Directory.GetCurrentDirectory(), "data");

        public static string CurrentScene { get; private set; }

        public static void Print(string line) { Output.WriteLine(line); }

        public static void Seed(int seed) { Random.s_random = new System.Random(seed); }

        public static void RegisterScene(string name, Action build) { s_scenes[name] = build; }

        // The live objects of the scene (prefabs left out), in the order they were made.
        public static IEnumerable<GameObject> SceneObjects
        {
            get
            {
                foreach (GameObject go in s_objects.ToArray())
                    if (!go.m_destroyed && !go.isPrefab) yield return go;
            }
        }

        // A template kept outside the scene: never updated, never hit; Instantiate copies it in.
        public static GameObject MakePrefab(string name)
        {
            GameObject go = new GameObject(name);
            go.m_prefab = true;
            return go;
        }

        public static Sprite MakeSprite(string name, float width, float height)
        {
            Sprite sprite = new Sprite();
            sprite.name = name;
            sprite.bounds = new Bounds(Vector3.zero, new Vector3(width, height, 0f));
            return sprite;
        }

        // Forgets the scene, the time, the input and the cached PlayerPrefs.
        public static void Reset()
        {
            foreach (GameObject go in s_objects) MarkDestroyed(go);
            s_objects.Clear();
            s_toDestroy.Clear();
            s_pendingScene = null;
            CurrentScene = null;
            Time.s_time = 0f;
            Time.s_levelLoadTime = 0f;
            Input.EndFrame();
            Input.s_mousePosition = Vector3.zero;
            PlayerPrefs.Forget();
        }

        // Builds the scene, wires it as its builder says, then runs Awake on all its scripts.
        public static void LoadScene(string name)
        {
            Action build;
            if (!s_scenes.TryGetValue(name, out build))
            {
                Debug.LogError("Level '" + name + "' couldn't be loaded");
                return;
            }
            foreach (GameObject go in s_objects) MarkDestroyed(go);
            s_objects.Clear();
            s_toDestroy.Clear();
            CurrentScene = name;
            Time.s_levelLoadTime = Time.s_time;
            Print("scene: " + name);

            s_building = true;
            try { build(); }
            finally { s_building = false; }

            foreach (GameObject go in SceneObjects)
                foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour>())
                    Awake(script);
        }

        // One frame: Start on scripts not yet started, Update on enabled scripts of active objects,
        // then what Destroy named is removed and a pending LoadLevel is carried out.
        public static void Step()
        {
            Time.s_time += Time.deltaTime;

            bool started;
            do
            {
                started = false;
                foreach (GameObject go in SceneObjects)
                {
                    foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour>())
                    {
                        if (script.m_started || !script.enabled || script.m_destroyed || !go.activeInHierarchy) continue;
                        script.m_started = true;
                        started = true;
                        Call(script, "Start", null, false);
                    }
                }
            } while (started);

            foreach (GameObject go in SceneObjects)
                foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour>())
                    if (script.m_started && script.enabled && !script.m_destroyed && !go.m_destroyed && go.activeInHierarchy)
                        Call(script, "Update", null, false);

            foreach (Object obj in s_toDestroy.ToArray())
            {
                GameObject go = obj as GameObject;
                if (go != null)
                {
                    if (go.transform.m_parent != null) go.transform.m_parent.m_children.Remove(go.transform);
                    MarkDestroyed(go);
                }
                else if (obj is Component component && !(component is Transform))
                {
                    component.m_gameObject.m_components.Remove(component);
                    component.m_destroyed = true;
                }
            }
            s_toDestroy.Clear();
            s_objects.RemoveAll(go => go.m_destroyed);

            Input.EndFrame();

            if (s_pendingScene != null)
            {
                string name = s_pendingScene;
                s_pendingScene = null;
                LoadScene(name);
            }
        }

        // Input for the next frame.
        public static void Touch(TouchPhase phase, Vector2 position)
        {
            Input.s_touches.Add(new Touch { phase = phase, position = position });
        }

        public static void KeyDown(KeyCode key) { Input.s_keysDown.Add(key); }

        public static void MousePosition(Vector3 position) { Input.s_mousePosition = position; }

        public static void Acceleration(Vector3 acceleration) { Input.s_acceleration = acceleration; }

        internal static void Register(GameObject go) { s_objects.Add(go); }

        // Added during play, a script wakes at once, as in the engine.
        internal static void OnComponentAdded(Component component)
        {
            MonoBehaviour script = component as MonoBehaviour;
            if (script != null && !s_building && !component.gameObject.isPrefab) Awake(script);
        }

        internal static void Destroy(Object obj)
        {
            if (obj != null && !s_toDestroy.Contains(obj)) s_toDestroy.Add(obj);
        }

        private static void MarkDestroyed(GameObject go)
        {
            go.m_destroyed = true;
            foreach (Component component in go.m_components) component.m_destroyed = true;
            foreach (Transform child in go.transform.m_children) MarkDestroyed(child.gameObject);
        }

        private static void Awake(MonoBehaviour script)
        {
            if (script.m_awoken) return;
            script.m_awoken = true;
            Call(script, "Awake", null, false);
        }

        internal static void SendMessage(GameObject go, string methodName, object value, bool hasValue)
        {
            bool received = false;
            foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour>())
                received |= Call(script, methodName, value, hasValue);
            if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        // Finds the method by name, whatever its visibility, in the script's class or its bases.
        // A script's exception is printed and the frame goes on, as in the engine.
        private static bool Call(MonoBehaviour script, string methodName, object value, bool hasValue)
        {
            MethodInfo method = FindMethod(script.GetType(), methodName);
            if (method == null) return false;
            ParameterInfo[] parameters = method.GetParameters();
            object[] args = parameters.Length == 0 ? null : new object[] { hasValue ? value : null };
            try
            {
                method.Invoke(script, args);
            }
            catch (TargetInvocationException e)
            {
                Print("Exception: " + e.InnerException);
            }
            return true;
        }

        private static MethodInfo FindMethod(Type type, string methodName)
        {
            string key = type.FullName + ":" + methodName;
            MethodInfo found;
            if (s_methods.TryGetValue(key, out found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo method in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (method.Name == methodName && method.GetParameters().Length <= 1)
                    {
                        found = method;
                        break;
                    }
                }
                if (found != null) break;
            }
            s_methods[key] = found;
            return found;
        }

        // Instantiate: a fresh component of each kind, serialized fields copied, references into
        // the copied hierarchy pointed at the copy's own objects, children copied too.
        internal static Object Instantiate(Object original)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = CopyHierarchy(source, null, map);
            copy.name = source.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Key is Component) CopyFields((Component)pair.Key, (Component)pair.Value, map);

            if (!s_building)
                foreach (KeyValuePair<Object, Object> pair in map)
                    if (pair.Value is MonoBehaviour) Awake((MonoBehaviour)pair.Value);

            return original is GameObject ? copy : map[original];
        }

        private static GameObject CopyHierarchy(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name);
            copy.tag = source.tag;
            copy.m_activeSelf = source.m_activeSelf;
            map[source] = copy;
            map[source.transform] = copy.transform;
            if (parent != null)
            {
                copy.transform.m_parent = parent;
                parent.m_children.Add(copy.transform);
            }
            foreach (Component component in source.m_components)
            {
                if (component is Transform) continue;
                Component fresh = (Component)Activator.CreateInstance(component.GetType());
                fresh.m_gameObject = copy;
                copy.m_components.Add(fresh);
                map[component] = fresh;
            }
            foreach (Transform child in source.transform.m_children)
                CopyHierarchy(child.gameObject, copy.transform, map);
            return copy;
        }

        private static void CopyFields(Component source, Component copy, Dictionary<Object, Object> map)
        {
            Assembly engine = typeof(EngineHost).Assembly;
            for (Type t = source.GetType(); t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (field.IsDefined(typeof(NonSerializedAttribute), false) || field.IsInitOnly) continue;
                    if (t.Assembly != engine && (!field.IsPublic || !Serializable(field.FieldType))) continue;
                    field.SetValue(copy, CopyValue(field.GetValue(source), map));
                }
            }
        }

        private static bool Serializable(Type type)
        {
            if (type.IsArray) return Serializable(type.GetElementType());
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(type.GetGenericArguments()[0]);
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || typeof(Object).IsAssignableFrom(type)
                || (type.IsValueType && type.Namespace == "UnityEngine");
        }

        private static object CopyValue(object value, Dictionary<Object, Object> map)
        {
            Object obj = value as Object;
            if (!(obj is null)) return map.TryGetValue(obj, out Object mapped) ? mapped : obj;
            if (value is Array array)
            {
                Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++) copy.SetValue(CopyValue(array.GetValue(i), map), i);
                return copy;
            }
            if (value is IList list && value.GetType().IsGenericType)
            {
                IList copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list) copy.Add(CopyValue(item, map));
                return copy;
            }
            return value;
        }
    }
}
