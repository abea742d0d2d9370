// The host: does the engine's part for the game's scripts. It starts scene 0, then reads commands
// from standard input, one a line (wait SECONDS, tap NAME, drag NAME TARGET, show NAME), and turns
// them into the calls that Unity would make.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Start();
        for (string line = Console.ReadLine(); line != null; line = Console.ReadLine())
        {
            Command(line);
        }
    }

    public static void Start()
    {
        Scenes.Register();
        SceneManager.LoadScene(0);
        Engine.Run(Engine.Step);
    }

    public static void Command(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#"))
        {
            return;
        }
        GameObject target = words.Length < 2 ? null : words[0] == "show" ? GameObject.Find(words[1]) ?? Engine.FindAny(words[1]) : GameObject.Find(words[1]);
        GameObject dropOn = words.Length == 3 ? GameObject.Find(words[2]) : null;
        if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
        {
            Engine.Run(seconds);
        }
        else if (words[0] == "tap" && target != null)
        {
            Tap(target);
        }
        else if (words[0] == "drag" && dropOn != null && target?.GetComponent<Collider2D>() is Collider2D tool)
        {
            // What the physics would do when the dragged tool lands on the target.
            dropOn.SendMessage("OnTriggerEnter2D", tool);
        }
        else if (words[0] == "show" && target != null)
        {
            Console.WriteLine(Show(target));
        }
        else
        {
            Console.WriteLine("unknown command or object: " + line);
        }
    }

    // A button with its picture turned off gets no tap, as no ray hits it in Unity.
    static void Tap(GameObject target)
    {
        Button button = target.GetComponent<Button>();
        Image image = target.GetComponent<Image>();
        if (button != null && button.enabled && button.interactable && (image == null || image.enabled))
        {
            button.onClick.Invoke();
        }
        else
        {
            Console.WriteLine(target.name + " does not respond");
        }
    }

    static string Show(GameObject target)
    {
        RectTransform transform = (RectTransform)target.transform;
        string line = target.name + ": " + (target.activeInHierarchy ? "active" : "inactive")
            + ", position " + transform.anchoredPosition + ", scale " + (Vector2)transform.localScale;
        Image image = target.GetComponent<Image>();
        if (image != null)
        {
            line += ", image " + (image.enabled ? "on" : "off") + " " + (image.sprite?.name ?? "no sprite");
        }
        Text text = target.GetComponent<Text>();
        if (text != null)
        {
            line += ", text " + (text.enabled ? "on" : "off") + " \"" + text.text + "\"";
        }
        Button button = target.GetComponent<Button>();
        if (button != null)
        {
            line += ", button " + (button.enabled && button.interactable ? "responds" : "locked");
        }
        return line;
    }
}
