/*
 * Turns each typed line into an action: frames and key or mouse input go to Host, click calls a
 * component method as a UI button would, hit, enter and exit send the messages physics would, and
 * show prints the scene's UI as text. Run splits the line, dispatches on the first word and turns
 * the usual input mistakes into a printed message or the usage line, so they do not end the loop
 * in Program.Main.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Play
{
    /// <summary>
    /// The typed commands: frames, input, what UI buttons and physics would deliver, and the screen
    /// as text.
    /// </summary>
    public static class Commands
    {
        const string Usage = "commands: frames N | key KEY | mouse X Y [click] | click OBJECT METHOD [ARG] | open OBJECT | close OBJECT"
            + " | move OBJECT X Y Z | hit OBJECT SPEED | enter OBJECT OTHER | exit OBJECT OTHER | show | quit";

        /// <summary>Runs one command line; false once it is quit.</summary>
        public static bool Run(string line)
        {
            // Words, or "quoted words" for a name with spaces such as "(singleton) Z.AdsManager".
            string[] w = Array.ConvertAll(Regex.Matches(line, "\"[^\"]*\"|\\S+").ToArray(), m => m.Value.Trim('"'));
            try
            {
                // A blank line gives no words and maps to the empty case, which does nothing.
                switch (w.Length == 0 ? "" : w[0])
                {
                    case "":
                        break;
                    case "quit":
                        return false;
                    case "frames":
                        // A missing word throws IndexOutOfRangeException and bad digits throw
                        // FormatException; both end in the usage line.
                        Host.Frames(int.Parse(w[1]));
                        break;
                    case "key":
                        // Names match case-insensitively, so "key space" gives KeyCode.Space; an
                        // unknown name prints Enum.Parse's message.
                        Host.FeedKey((KeyCode)Enum.Parse(typeof(KeyCode), w[1], true));
                        break;
                    case "mouse":
                        // Only a fourth word exactly "click" presses; any other fourth word is
                        // ignored.
                        Host.FeedMouse(Number(w[1]), Number(w[2]), w.Length > 3 && w[3] == "click");
                        break;
                    case "click":
                        Click(Active(w[1]), w[2], w.Length > 3 ? w[3] : null);
                        break;
                    case "open":
                    case "close":
                        // This uses Named, not Active, because GameObject.Find skips inactive
                        // objects and so could never find a closed dialog to open.
                        Named(w[1]).SetActive(w[0] == "open");
                        break;
                    case "move":
                        Active(w[1]).transform.position = new Vector3(Number(w[2]), Number(w[3]), Number(w[4]));
                        break;
                    case "hit":
                        // The other side is always the active object named Ground; "hit Car 12"
                        // sends Car OnCollisionEnter with a Collision built from (0, 0, 12) and
                        // Ground's collider.
                        Touch(Active(w[1]), Active("Ground"), "OnCollisionEnter", c => new Collision(new Vector3(0, 0, Number(w[2])), c));
                        break;
                    case "enter":
                    case "exit":
                        // "enter ParkingArea1 Car" sends the area OnTriggerEnter with the Car's
                        // collider, so its ParkingTrigger starts timing.
                        Touch(Active(w[1]), Active(w[2]), w[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", c => c);
                        break;
                    case "show":
                        Show();
                        break;
                    default:
                        Console.WriteLine(Usage);
                        break;
                }
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
            {
                // ArgumentExceptions from the lookups, Click, Touch and Enum.Parse carry a
                // readable message, so it is printed; ArgumentNullException and the parse and
                // index errors print the usage. Any other exception leaves Run.
                Console.WriteLine(e is ArgumentException && !(e is ArgumentNullException) ? e.Message : Usage);
            }
            return true;
        }

        // What a UI button does: the method on the object's components, its argument converted.
        static void Click(GameObject go, string method, string arg)
        {
            // Whether the call happens depends on the first public method, searched over all
            // components, that has this name, the right parameter count and an argument that
            // converts.
            foreach (MonoBehaviour component in go.GetComponents<MonoBehaviour>())
            {
                foreach (MethodInfo m in component.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public))
                {
                    ParameterInfo[] ps = m.GetParameters();
                    if (m.Name != method || ps.Length != (arg == null ? 0 : 1))
                    {
                        continue;
                    }
                    object value = arg == null ? null : Convert(arg, ps[0].ParameterType);
                    // A null conversion, such as "abc" for an int parameter, skips this overload
                    // and the search goes on.
                    if (arg == null || value != null)
                    {
                        // SendMessage makes the call, so every component on the object that has a
                        // method of this name receives it, not only the one matched.
                        go.SendMessage(method, value);
                        return;
                    }
                }
            }
            throw new ArgumentException("no public " + method + " on " + go.name + (arg == null ? "" : " that takes " + arg));
        }

        /// <summary>
        /// Returns the argument as the parameter type, or null when it cannot: floats parse with
        /// the invariant culture, enums case-insensitively, and any other type takes the text as an
        /// object name.
        /// </summary>
        static object Convert(string arg, Type type)
        {
            if (type == typeof(int))
            {
                return int.TryParse(arg, out int i) ? (object)i : null;
            }
            if (type == typeof(float))
            {
                return float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? (object)f : null;
            }
            if (type == typeof(bool))
            {
                return bool.TryParse(arg, out bool b) ? (object)b : null;
            }
            if (type.IsEnum)
            {
                return Enum.TryParse(type, arg, true, out object e) ? e : null;
            }
            if (type == typeof(string))
            {
                return arg;
            }
            GameObject go = Host.Find(arg);
            if (type == typeof(GameObject))
            {
                return go;
            }
            // A Component parameter gets that object's component of the type; any other type
            // yields null and so never matches.
            return go != null && typeof(Component).IsAssignableFrom(type) ? go.GetComponent(type) : null;
        }

        // A contact that the physics would report: only between enabled colliders.
        static void Touch(GameObject target, GameObject other, string message, Func<Collider, object> argument)
        {
            Collider mine = target.GetComponent<Collider>();
            Collider theirs = other.GetComponent<Collider>();
            // Both sides need an enabled Collider, and only the target gets the message.
            if (mine == null || theirs == null || !mine.enabled || !theirs.enabled)
            {
                throw new ArgumentException("no contact: " + target.name + " and " + other.name + " need enabled colliders");
            }
            target.SendMessage(message, argument(theirs));
        }

        static void Show()
        {
            Scene scene = SceneManager.GetActiveScene();
            Console.WriteLine("scene " + scene.name + " (" + scene.buildIndex + "), time scale " + Format(Time.timeScale));
            // Each component is checked on its own, so an object with both a Text and an Image
            // prints two lines.
            foreach (Component c in UnityEngine.Object.FindObjectsOfType<Component>())
            {
                // A Transform prints only when its object's name ends in Dialog or Panel.
                if (c is Transform && (c.name.EndsWith("Dialog") || c.name.EndsWith("Panel")))
                {
                    Console.WriteLine("  dialog " + c.name);
                }
                else if (c is Text text)
                {
                    Console.WriteLine("  text " + c.name + ": " + text.text);
                }
                else if (c is Image image)
                {
                    // The color appears only when it is not white, and the sprite only when an
                    // override sprite is set.
                    Console.WriteLine("  image " + c.name + ": fill " + Format(image.fillAmount)
                        + (image.color.Equals(Color.white) ? "" : ", color " + image.color)
                        + (image.overrideSprite ? ", sprite " + image.overrideSprite.name : ""));
                }
                else if (c is Button button)
                {
                    Console.WriteLine("  button " + c.name + (button.interactable ? "" : " (disabled)"));
                }
                else if (c is TextMesh mesh)
                {
                    Console.WriteLine("  textmesh " + c.name + ": " + mesh.text);
                }
            }
        }

        /// <summary>
        /// A null from GameObject.Find, which sees only active objects, becomes an
        /// ArgumentException whose message Run prints.
        /// </summary>
        static GameObject Active(string name)
        {
            return GameObject.Find(name) ?? throw new ArgumentException("no active object named " + name);
        }

        static GameObject Named(string name)
        {
            return Host.Find(name) ?? throw new ArgumentException("no object named " + name);
        }

        static float Number(string text)
        {
            // "1.5" parses under any locale, while "1,5" throws FormatException.
            return float.Parse(text, CultureInfo.InvariantCulture);
        }

        static string Format(float value)
        {
            // At most two decimals and no trailing zeros: 1 prints as 1, 0.5 as 0.5 and 0.333 as
            // 0.33.
            return value.ToString("0.##", CultureInfo.InvariantCulture);
        }
    }
}
