using System;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The engine's part: loads the main scene, runs frames and turns typed commands into touches,
/// taps and the back key. PlayerPrefs are read from a file at start and written back at the end.
/// </summary>
public static class Example
{
    public static void Main(string[] args)
    {
        string prefs = args.Length > 0 ? args[0] : "playerprefs.txt";
        Start(prefs);
        string line;
        while (!Application.quitRequested && (line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            Run(line.Trim());
        }
        PlayerPrefs.Save(prefs);
    }

    public static void Start(string prefs)
    {
        PlayerPrefs.Load(prefs);
        SceneManager.build = Scenes.Build;
        SceneManager.LoadScene("Main");
    }

    public static void Run(string command)
    {
        string[] words = command.Split(' ', 2);
        string arg = words.Length > 1 ? words[1].Trim() : "";
        switch (words[0])
        {
            case "wait" when float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
                Wait(seconds);
                break;
            case "swipe":
                Swipe(arg == "left" ? -200 : arg == "right" ? 200 : 0, arg == "down" ? -200 : arg == "up" ? 200 : 0, 0.1f);
                break;
            case "tap":
                // A playing ad covers the game.
                var button = GameObject.Find(arg)?.GetComponent<Button>();
                if (button == null || Advertisement.isShowing || !button.Click())
                {
                    Console.WriteLine(arg + " can't be tapped now");
                }
                Engine.Frame();
                break;
            case "back":
                Input.pressed = KeyCode.Escape;
                Engine.Frame();
                break;
            case "show":
                Console.Write(Show());
                break;
            default:
                Console.WriteLine("commands: wait S, swipe left|right|up|down, tap NAME, back, show, quit");
                break;
        }
    }

    public static void Wait(float seconds)
    {
        for (int i = (int)MathF.Round(seconds * 60); i > 0 && !Application.quitRequested; i--)
        {
            Engine.Frame();
        }
    }

    /// <summary>One finger goes down, and up again the given time later and (dx, dy) pixels away.</summary>
    public static void Swipe(float dx, float dy, float seconds)
    {
        var start = new Vector2(500, 500);
        Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = start } };
        Engine.Frame();
        Wait(seconds - 1 / 60f);
        Input.touches = new[] { new Touch { phase = TouchPhase.Ended, position = start + new Vector2(dx, dy) } };
        Engine.Frame();
    }

    /// <summary>
    /// Each object active in the hierarchy whose Image, if it has one, is on: its name, its text,
    /// "off" for a disabled button, and where Player, the stones and the gold pieces are.
    /// </summary>
    public static string Show()
    {
        var text = new StringBuilder();
        foreach (GameObject go in Engine.objects)
        {
            if (!go.activeInHierarchy || go.GetComponent<Image>() is Image image && !image.enabled)
            {
                continue;
            }
            text.Append(go.name);
            var label = go.GetComponent<Text>();
            if (label != null)
            {
                text.Append(" \"" + label.text + "\"");
            }
            if (go.GetComponent<Button>() is Button button && !button.enabled)
            {
                text.Append(" off");
            }
            if (go.name == "Player" || go.name.EndsWith("(Clone)"))
            {
                text.Append(" " + go.transform.position);
            }
            text.AppendLine();
        }
        return text.ToString();
    }
}
