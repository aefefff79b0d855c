// Stand-in for Unity UI (UnityEngine.UI), the UnityEvent base and the EventSystems namespace, and
// for Unity UI Extensions' VRInputModule: UI components keep their state; nothing is drawn.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text { get; set; } = "";
    }

    public class Image : MonoBehaviour
    {
        float m_FillAmount = 1;

        public float fillAmount
        {
            get { return m_FillAmount; }
            set { m_FillAmount = Mathf.Clamp(value, 0, 1); }
        }

        public Color color { get; set; } = Color.white;
        public Sprite overrideSprite { get; set; }
    }

    public class Button : MonoBehaviour
    {
        public bool interactable { get; set; } = true;
    }
}

namespace UnityEngine.UI.Extensions
{
    /// <summary>Passes the VR cursor's pointer events on to the touched object.</summary>
    public class VRInputModule : EventSystems.BaseInputModule
    {
        public static Vector3 cursorPosition;

        public static void PointerEnter(GameObject obj)
        {
            Pass(obj, "OnPointerEnter", "enter");
        }

        public static void PointerExit(GameObject obj)
        {
            Pass(obj, "OnPointerExit", "exit");
        }

        public static void PointerSubmit(GameObject obj)
        {
            Pass(obj, "OnSubmit", "submit");
        }

        static void Pass(GameObject obj, string message, string what)
        {
            Debug.Log("[VRInputModule] pointer " + what + ": " + obj.name);
            obj.SendMessage(message);
        }
    }
}

namespace UnityEngine.Events
{
    public abstract class UnityEvent<T0>
    {
    }
}

namespace UnityEngine.EventSystems
{
    public abstract class BaseInputModule : MonoBehaviour
    {
    }
}
