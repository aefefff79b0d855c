using UnityEngine;

/// <summary>
/// Be aware this will not prevent a non singleton constructor
///   such as `T myT = new T();`
/// To prevent that, add `protected T () {}` to your singleton class.
/// 
/// As a note, this is made as MonoBehaviour because we need Coroutines.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T _instance = null;

    private static object _lock = new object();

    private static bool applicationIsQuitting = false;
    /// <summary>
    /// Access singleton instance through this propriety.
    /// </summary>
    /// 
    public static T Create()
    {
        Debug.Log("[Singleton] Create Called");
        return Instance;
    }

    public static T Instance
    {
        get
        {
            // If we've already been created, return it
            if (_instance != null)
            {
                return _instance;
            }

            // If we're shutting down, don't re-create
            if (applicationIsQuitting)
            {
                Debug.LogWarning("[Singleton] Instance '" + typeof(T) +
                    "' already destroyed on application quit." +
                    " Won't create again - returning null.");
                return null;
            }


            lock (_lock)
            {
                // We don't have one yet, see if we can find one
                _instance = (T)FindObjectOfType(typeof(T));

                // If we have more than one, error
                if (FindObjectsOfType(typeof(T)).Length > 1)
                {
                    Debug.LogError("[Singleton] Something went really wrong " +
                        " - there should never be more than 1 singleton!" +
                        " Reopening the scene might fix it.");
                    return _instance;
                }

                // Nope, none
                if (_instance == null)
                {
                    GameObject singleton = new GameObject();
                    _instance = singleton.AddComponent<T>();
                    singleton.name = "(singleton) " + typeof(T).ToString();

                    DontDestroyOnLoad(singleton);
                }
                else
                {
                    Debug.Log("[Singleton] Using instance already created: " + _instance.gameObject.name);
                }

                return _instance;
            }
        }
    }

    /* Called when Component is awaken */
    protected virtual void Awake()
    {
        Init();
    }

    protected virtual void Init()
    {
    }

    public static bool HasInstance
    {
        get {
            return !IsDestroyed;
        }
    }

    public static bool IsDestroyed
    {
        get {
#pragma warning disable 0472
            if (_instance == null) 
            {
                return true;
            }
            return false;
#pragma warning restore 0472
        }
    }

    protected virtual void OnDestroy()
    {
        _instance = null;
        applicationIsQuitting = true;
    }

    protected virtual void OnApplicationQuit()
    {
        _instance = null;
        applicationIsQuitting = true;
    }
}
