// Stand-in for the part of the Unity engine that the scripts call; Engine.Frame runs one frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;

namespace UnityEngine
{
    public struct Vector2 { public float x; }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Rect { public Rect(float x, float y, float width, float height) { } }

    public enum RuntimePlatform { LinuxPlayer, Android }

    public enum NetworkReachability { ReachableViaLocalAreaNetwork, ReachableViaCarrierDataNetwork }

    public class Texture2D { public string name; }

    public class Material { public Texture2D mainTexture; }

    public class Transform
    {
        public Vector3 eulerAngles;
        public void Rotate(Vector3 a) { eulerAngles.x += a.x; eulerAngles.y += a.y; eulerAngles.z += a.z; }
    }

    public class Component { public GameObject gameObject; }

    public class MeshRenderer : Component { public Material material = new Material(); }

    public class GameObject
    {
        public string name;
        public Transform transform = new Transform();
        internal List<Component> m_Components = new List<Component>();

        public GameObject(string name = null) { this.name = name; Engine.s_Live.Add(this); }
        public static GameObject Find(string name) => Engine.s_Live.Find(go => go.name == name);
        public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; m_Components.Add(c); return c; }
        public T GetComponent<T>() => m_Components.OfType<T>().FirstOrDefault();
        public void SendMessage(string methodName, object value) { foreach (var b in m_Components.OfType<MonoBehaviour>()) b.Call(methodName, value); }
    }

    public class MonoBehaviour : Component
    {
        private bool m_Started;
        private List<(string method, float time, float rate)> m_Invokes = new();
        private List<IEnumerator> m_Coroutines = new();

        public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, -1);
        public void InvokeRepeating(string methodName, float time, float repeatRate) => m_Invokes.Add((methodName, Time.realtimeSinceStartup + time, repeatRate));
        /// <summary>
        /// Only queues the routine, so its first step runs at the next Frame; Unity runs it to its
        /// first yield at once.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) => m_Coroutines.Add(routine);
        /// <summary>
        /// Removes the object at once, unlike Unity, which destroys it after the current Update
        /// loop.
        /// </summary>
        public static void Destroy(GameObject obj) => Engine.s_Live.Remove(obj);
        /// <summary>
        /// Does nothing here; Unity keeps the object alive across scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(GameObject target) { }

        internal void Call(string methodName, params object[] args) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);

        internal void Frame()
        {
            if (!m_Started) { m_Started = true; Call("Start"); }
            Call("Update");
            foreach (var i in m_Invokes.ToArray().Where(i => i.time <= Time.realtimeSinceStartup))
            {
                m_Invokes.Remove(i);
                if (i.rate >= 0) m_Invokes.Add((i.method, i.time + i.rate, i.rate));
                Call(i.method);
            }
            foreach (var r in m_Coroutines.ToArray())
                if (!(r.Current is WWW www && !www.m_Request.IsCompleted) && !r.MoveNext()) m_Coroutines.Remove(r);
            Call("OnGUI");
        }
    }

    public static class Engine
    {
        internal static List<GameObject> s_Live = new();

        public static void Frame(float frameTime = 1f / 60)
        {
            foreach (var go in s_Live.ToArray())
                foreach (var b in go.m_Components.OfType<MonoBehaviour>())
                    if (s_Live.Contains(go)) b.Frame();
            Time.realtimeSinceStartup += frameTime;
        }
    }

    /// <summary>
    /// Moves only by each Frame's frameTime, unlike Unity, where it follows real time.
    /// </summary>
    public static class Time { public static float realtimeSinceStartup { get; internal set; } }

    public static class GUI
    {
        public static string lastLabel;
        public static void Label(Rect position, string text) => lastLabel = text;
    }

    public static class Application
    {
        public static RuntimePlatform platform;
        public static NetworkReachability internetReachability;
    }

    /// <summary>
    /// Gives the machine name, unlike Unity's per-device identifier.
    /// </summary>
    public static class SystemInfo { public static string deviceUniqueIdentifier => Environment.MachineName; }

    public static class PlayerPrefs
    {
        private static Dictionary<string, int> s_Ints = new();
        public static int GetInt(string key) => s_Ints.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => s_Ints[key] = value;
    }

    public class WWW
    {
        private static HttpClient s_Client = new();
        internal Task<string> m_Request;
        public WWW(string url) => m_Request = Task.Run(() => s_Client.GetStringAsync(url));
        public string text => m_Request.IsCompletedSuccessfully ? m_Request.Result : "";
    }
}
