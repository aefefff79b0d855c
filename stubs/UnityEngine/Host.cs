// Stand-in for the Unity player loop: not a Unity API but the hooks a host program uses to run
// the game (scene builders, frames, input) and the lifecycle behind the UnityEngine stand-ins:
// Awake/OnEnable/Start/Update/OnDisable/OnDestroy found by name as Unity does, coroutines,
// delayed destroys and scene loads at the end of a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        public const float FrameTime = 1f / 60f;

        internal static readonly List<GameObject> Objects = new List<GameObject>();
        static readonly Dictionary<int, KeyValuePair<string, Action>> s_Scenes = new Dictionary<int, KeyValuePair<string, Action>>();
        static readonly List<KeyValuePair<Object, float>> s_Destroys = new List<KeyValuePair<Object, float>>();
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo[]> s_Messages = new Dictionary<KeyValuePair<Type, string>, MethodInfo[]>();
        static List<Action> s_NextFrame = new List<Action>();
        static bool s_Holding;
        static int s_Frame;
        static int s_PendingScene = -1;
        static AsyncOperation s_PendingAsync;
        internal static Scene ActiveScene;

        /// <summary>Registers the builder that creates the objects of a scene, as a scene file would hold them.</summary>
        public static void RegisterScene(int buildIndex, string name, Action build)
        {
            s_Scenes[buildIndex] = new KeyValuePair<string, Action>(name, build);
        }

        /// <summary>Loads a scene at once, as the player loads its first scene.</summary>
        public static void LoadScene(int buildIndex)
        {
            Load(buildIndex);
        }

        /// <summary>Finds an object by name, active or not.</summary>
        public static GameObject Find(string name)
        {
            GameObject found = GameObject.Find(name);
            return found != null ? found : Objects.Find(go => go.name == name);
        }

        public static void FeedKey(KeyCode key)
        {
            Input.s_KeysDown.Add(key);
        }

        public static void FeedMouse(float x, float y, bool click)
        {
            Input.mousePosition = new Vector3(x, y, 0);
            Input.s_MouseDown = click;
        }

        public static void Frames(int count)
        {
            for (int i = 0; i < count; i++)
            {
                Frame();
            }
        }

        /// <summary>One frame: Starts, callbacks due, Updates, coroutines, destroys, scene load.</summary>
        public static void Frame()
        {
            s_Frame++;
            Time.Advance();
            foreach (MonoBehaviour mb in Behaviours())
            {
                if (mb.m_Awoken && !mb.m_Started && Runs(mb))
                {
                    mb.m_Started = true;
                    Call(mb, "Start");
                }
            }
            // Callbacks that plug-ins deliver on the main thread, before the Updates.
            List<Action> due = s_NextFrame;
            s_NextFrame = new List<Action>();
            foreach (Action action in due)
            {
                Guard(action);
            }
            foreach (MonoBehaviour mb in Behaviours())
            {
                if (mb.m_Started && Runs(mb))
                {
                    Call(mb, "Update");
                }
            }
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (co.m_Frame < s_Frame && s_Coroutines.Contains(co))
                {
                    // The value a routine yields is never read, so any yield, a wait instruction
                    // included, resumes it one frame later; Unity holds the coroutine for as long
                    // as the yielded instruction says.
                    Step(co);
                }
            }

            foreach (KeyValuePair<Object, float> pending in s_Destroys.ToArray())
            {
                if (pending.Value <= Time.time)
                {
                    s_Destroys.Remove(pending);
                    DestroyNow(pending.Key);
                }
            }

            if (s_PendingAsync != null)
            {
                if (s_PendingAsync.progress < 0.9f)
                {
                    s_PendingAsync.progress = Math.Min(0.9f, s_PendingAsync.progress + 0.1f);
                }
                else if (s_PendingAsync.allowSceneActivation)
                {
                    s_PendingScene = s_PendingAsync.m_Scene;
                    s_PendingAsync.isDone = true;
                    s_PendingAsync.progress = 1;
                    s_PendingAsync = null;
                }
            }
            if (s_PendingScene >= 0)
            {
                int scene = s_PendingScene;
                s_PendingScene = -1;
                Load(scene);
            }
            Input.s_KeysDown.Clear();
            Input.s_MouseDown = false;
        }

        /// <summary>Tears every object down (OnDisable, no OnDestroy) and clears time, input, saved values and the ad stand-ins, for a fresh session.</summary>
        public static void Reset()
        {
            foreach (MonoBehaviour mb in Behaviours())
            {
                if (mb.m_Awoken && Runs(mb))
                {
                    Call(mb, "OnDisable");
                }
            }
            foreach (GameObject go in Objects)
            {
                go.m_Destroyed = true;
                go.m_Components.ForEach(c => c.m_Destroyed = true);
            }
            Objects.Clear();
            s_Destroys.Clear();
            s_Coroutines.Clear();
            s_NextFrame.Clear();
            s_PendingScene = -1;
            s_PendingAsync = null;
            ActiveScene = default(Scene);
            SceneManager.Reset();
            Time.Reset();
            Input.Reset();
            RenderSettings.fog = false;
            PlayerPrefs.Reset();
            GoogleMobileAds.Api.RewardBasedVideoAd.Reset();
            Advertisements.Advertisement.Reset();
            ChartboostSDK.Chartboost.Reset();
            AppLovin.Reset();
        }

        internal static void NextFrame(Action action)
        {
            s_NextFrame.Add(action);
        }

        internal static void RequestLoad(int buildIndex)
        {
            s_PendingScene = buildIndex;
        }

        internal static AsyncOperation RequestLoadAsync(int buildIndex)
        {
            s_PendingAsync = new AsyncOperation { m_Scene = buildIndex };
            return s_PendingAsync;
        }

        internal static void Register(GameObject go)
        {
            Objects.Add(go);
        }

        internal static Component AddComponent(GameObject go, Type type)
        {
            GameObject previous = Component.s_Adding;
            Component.s_Adding = go;
            Component component;
            try
            {
                // As the engine does: the parameterless constructor of any visibility if there is
                // one, else no constructor at all.
                ConstructorInfo ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                component = (Component)(ctor != null ? ctor.Invoke(null) : RuntimeHelpers.GetUninitializedObject(type));
            }
            finally
            {
                Component.s_Adding = previous;
            }
            component.m_GameObject = go;
            if (component is Behaviour behaviour)
            {
                behaviour.m_Enabled = true;
            }
            go.m_Components.Add(component);
            if (component is MonoBehaviour mb && !s_Holding && go.activeInHierarchy)
            {
                Wake(mb);
            }
            return component;
        }

        internal static void SetActive(GameObject go, bool value)
        {
            if (go.m_ActiveSelf == value)
            {
                return;
            }
            var tree = new List<GameObject>();
            Collect(go, tree);
            List<bool> before = tree.ConvertAll(o => o.activeInHierarchy);
            go.m_ActiveSelf = value;
            for (int i = 0; i < tree.Count; i++)
            {
                if (s_Holding || tree[i].activeInHierarchy == before[i])
                {
                    continue;
                }
                foreach (Component c in tree[i].m_Components.ToArray())
                {
                    if (c is MonoBehaviour mb)
                    {
                        if (value)
                        {
                            Wake(mb);
                        }
                        else
                        {
                            Disable(mb);
                        }
                    }
                }
            }
        }

        internal static void SetEnabled(Behaviour behaviour, bool value)
        {
            if (behaviour.m_Enabled == value)
            {
                return;
            }
            MonoBehaviour mb = behaviour as MonoBehaviour;
            bool live = mb != null && mb.gameObject.activeInHierarchy;
            if (live && !value)
            {
                // Disabling a script here also drops its coroutines, through Disable; Unity stops
                // coroutines only when the GameObject is deactivated or the script destroyed, not
                // when the script alone is disabled.
                Disable(mb);
            }
            behaviour.m_Enabled = value;
            if (live && value && mb.m_Awoken)
            {
                Call(mb, "OnEnable");
            }
        }

        internal static void Destroy(Object obj, float delay)
        {
            if (obj)
            {
                s_Destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            // This stub starts and steps a coroutine even when the owner's object is inactive or
            // the script is disabled; Unity refuses to start a coroutine on an inactive GameObject
            // and logs an error.
            var co = new Coroutine { m_Owner = owner, m_Routine = routine, m_Frame = s_Frame };
            s_Coroutines.Add(co);
            Step(co);
            return co;
        }

        internal static void SendMessage(GameObject go, string methodName, object value)
        {
            // If no component has a matching method, nothing is logged in this stub; Unity's
            // default SendMessage raises an error when there is no receiver.
            foreach (Component c in go.m_Components.ToArray())
            {
                if (!(c is MonoBehaviour mb))
                {
                    continue;
                }
                foreach (MethodInfo method in Messages(mb.GetType(), methodName))
                {
                    ParameterInfo[] ps = method.GetParameters();
                    if (value == null ? ps.Length == 0 : ps.Length == 1 && ps[0].ParameterType.IsInstanceOfType(value))
                    {
                        Guard(() => method.Invoke(mb, value == null ? null : new[] { value }));
                        break;
                    }
                }
            }
        }

        static void Load(int buildIndex)
        {
            // An index that was never registered throws KeyNotFoundException here; Unity logs an
            // error that the scene is not in the build and loads nothing.
            KeyValuePair<string, Action> scene = s_Scenes[buildIndex];
            Scene old = ActiveScene;
            foreach (GameObject go in Objects.ToArray())
            {
                if (go.transform.m_Parent == null && !go.m_DontDestroy)
                {
                    DestroyNow(go);
                }
            }
            int first = Objects.Count;
            s_Holding = true;
            try
            {
                scene.Value();
            }
            finally
            {
                s_Holding = false;
            }
            foreach (GameObject go in Objects.GetRange(first, Objects.Count - first))
            {
                if (!go.m_Destroyed && go.activeInHierarchy)
                {
                    foreach (Component c in go.m_Components.ToArray())
                    {
                        if (c is MonoBehaviour mb && !mb.m_Awoken)
                        {
                            Wake(mb);
                        }
                    }
                }
            }
            ActiveScene = new Scene(scene.Key, buildIndex);
            Guard(() => SceneManager.RaiseLoaded(old, ActiveScene));
        }

        static void Wake(MonoBehaviour mb)
        {
            if (!mb.m_Awoken)
            {
                mb.m_Awoken = true;
                Call(mb, "Awake");
            }
            if (Runs(mb))
            {
                Call(mb, "OnEnable");
            }
        }

        static void Disable(MonoBehaviour mb)
        {
            s_Coroutines.RemoveAll(co => co.m_Owner == mb);
            if (mb.m_Awoken && mb.m_Enabled)
            {
                Call(mb, "OnDisable");
            }
        }

        static void DestroyNow(Object obj)
        {
            if (!obj)
            {
                return;
            }
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform.m_Children.ToArray())
                {
                    DestroyNow(child.gameObject);
                }
                foreach (Component c in go.m_Components.ToArray())
                {
                    DestroyNow(c);
                }
                go.transform.SetParent(null);
                Objects.Remove(go);
            }
            else if (obj is Component component)
            {
                if (component is MonoBehaviour mb)
                {
                    if (mb.gameObject.activeInHierarchy)
                    {
                        Disable(mb);
                    }
                    if (mb.m_Awoken)
                    {
                        Call(mb, "OnDestroy");
                    }
                }
                component.gameObject.m_Components.Remove(component);
            }
            obj.m_Destroyed = true;
        }

        static void Step(Coroutine co)
        {
            bool more = false;
            Guard(() => more = co.m_Routine.MoveNext());
            if (!more)
            {
                s_Coroutines.Remove(co);
            }
        }

        static bool Runs(MonoBehaviour mb)
        {
            return !mb.m_Destroyed && mb.m_Enabled && mb.gameObject.activeInHierarchy;
        }

        static List<MonoBehaviour> Behaviours()
        {
            var all = new List<MonoBehaviour>();
            foreach (GameObject go in Objects.ToArray())
            {
                foreach (Component c in go.m_Components)
                {
                    if (c is MonoBehaviour mb)
                    {
                        all.Add(mb);
                    }
                }
            }
            return all;
        }

        static void Collect(GameObject go, List<GameObject> into)
        {
            into.Add(go);
            foreach (Transform child in go.transform.m_Children)
            {
                Collect(child.gameObject, into);
            }
        }

        static void Call(MonoBehaviour mb, string message)
        {
            foreach (MethodInfo method in Messages(mb.GetType(), message))
            {
                if (method.GetParameters().Length == 0)
                {
                    Guard(() => method.Invoke(mb, null));
                    return;
                }
            }
        }

        // Methods of that name, from the most-derived class up to its bases, of any visibility.
        static MethodInfo[] Messages(Type type, string name)
        {
            var key = new KeyValuePair<Type, string>(type, name);
            if (!s_Messages.TryGetValue(key, out MethodInfo[] methods))
            {
                var found = new List<MethodInfo>();
                for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (m.Name == name)
                        {
                            found.Add(m);
                        }
                    }
                }
                methods = found.ToArray();
                s_Messages[key] = methods;
            }
            return methods;
        }

        // A script's exception is logged and the frame goes on, as in Unity.
        static void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Exception inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                Debug.LogError("Exception: " + inner);
            }
        }
    }
}
