using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

/// <summary>
/// Plays the engine's part: starts the game, then for each command read from standard input passes on what a player
/// does and plays the frames, until the input ends or the game quits.
/// </summary>
public static class Program
{
    public const float FrameSeconds = 0.02f;

    static readonly Dictionary<string, string> Messages = new Dictionary<string, string>
    {
        ["trigger"] = "OnTriggerEnter2D",
        ["collide"] = "OnCollisionEnter2D",
        ["leave"] = "OnCollisionExit2D",
    };

    static Program()
    {
        SceneManager.sceneLoaded += Scenes.Build;
    }

    public static void Main()
    {
        bool quit = false;
        Application.quitting += () => quit = true;
        Start("mainMenu");
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            try
            {
                Run(line);
            }
            catch (Exception e)
            {
                Console.WriteLine("Cannot run '" + line + "': " + e.Message);
            }
        }
    }

    /// <summary>
    /// Creates the ad object, which keeps itself across scene loads, loads the first scene and plays its first frame.
    /// </summary>
    public static void Start(string scene)
    {
        new GameObject("Ads").AddComponent<GoogleMobileAdsDemoScript>();
        SceneManager.LoadScene(scene);
        Engine.Frame(FrameSeconds);
    }

    public static void Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return;
        string rest = line.Trim().Substring(words[0].Length).Trim();
        switch (words[0])
        {
            case "frames":
                for (int i = int.Parse(words[1]); i > 0; i--)
                    Engine.Frame(FrameSeconds);
                return;
            case "key":
                Input.PressKey(Enum.Parse<KeyCode>(words[1]));
                break;
            case "button":
                Input.PressButton(words[1]);
                break;
            case "show":
                Show(Find(rest));
                return;
            case "pref":
                string text = PlayerPrefs.GetString(rest);
                Console.WriteLine(rest + " = " + (!PlayerPrefs.HasKey(rest) ? "(none)" : text != "" ? text : PlayerPrefs.GetInt(rest).ToString()));
                return;
            case "call":
            case "click":
            case "trigger":
            case "collide":
            case "leave":
                GameObject target = Find(words[1]);
                if (!target || !Send(target, words))
                    return;
                break;
            default:
                Console.WriteLine("Unknown command: " + line);
                return;
        }
        Engine.Frame(FrameSeconds);
    }

    /// <summary>
    /// Sends the target what the command stands for; false when the other object that it names is missing.
    /// </summary>
    static bool Send(GameObject target, string[] words)
    {
        if (words[0] == "call")
        {
            target.SendMessage(words[2], words.Length > 3 ? words[3] : null);
        }
        else if (words[0] == "click")
        {
            target.SendMessage("OnMouseDown");
        }
        else
        {
            GameObject other = Find(words[2]);
            if (!other)
                return false;
            target.SendMessage(Messages[words[0]], words[0] == "trigger" ? other.GetComponent<Collider2D>() : new Collision2D(other));
        }
        return true;
    }

    /// <summary>
    /// The object of that name, active or not; a name that no object has is answered with one line.
    /// </summary>
    static GameObject Find(string name)
    {
        GameObject found = Object.FindObjectsOfType<GameObject>(true).FirstOrDefault(o => o.name == name);
        if (!found)
            Console.WriteLine("No object named " + name);
        return found;
    }

    /// <summary>
    /// Prints the active scene and the object as the editor's inspector shows it.
    /// </summary>
    static void Show(GameObject go)
    {
        if (!go)
            return;
        Transform t = go.transform;
        Console.WriteLine(SceneManager.GetActiveScene().name + ": " + go.name + " active " + go.activeSelf + ", position " + t.position + ", scale " + t.localScale + ", parent " + (t.parent ? t.parent.name : "none"));
        foreach (Component c in go.GetComponents<Component>().Where(c => !(c is Transform)))
            foreach (MemberInfo m in c.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance))
                if (m.DeclaringType != typeof(Object) && m.DeclaringType != typeof(Component) && m.DeclaringType != typeof(MonoBehaviour)
                    && (m is FieldInfo || m is PropertyInfo p && p.GetIndexParameters().Length == 0))
                    Console.WriteLine("  " + c.GetType().Name + "." + m.Name + " = " + Format(m is FieldInfo f ? f.GetValue(c) : ((PropertyInfo)m).GetValue(c)));
    }

    static string Format(object value) => value switch
    {
        null => "null",
        Object o => o ? o.name + " (" + o.GetType().Name + ")" : "null",
        string s => s,
        IEnumerable list => "[" + string.Join(", ", list.Cast<object>().Select(Format)) + "]",
        _ => Convert.ToString(value, CultureInfo.InvariantCulture),
    };
}
