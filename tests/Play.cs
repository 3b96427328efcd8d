using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the example as a new run would, and drives it with the example's commands.</summary>
static class Play
{
    static string prefs;

    public static void Start(params string[] saved)
    {
        prefs = Path.GetTempFileName();
        File.WriteAllLines(prefs, saved);
        // A new run starts the engine and the game's statics afresh.
        Time.timeScale = 1;
        AudioListener.volume = 1;
        Application.quitRequested = false;
        KrentantysAkmenys.count = 0;
        SwampPirkti.swOff = 0;
        Example.Start(prefs);
    }

    /// <summary>The next run, reading what this one saved.</summary>
    public static void Restart()
    {
        PlayerPrefs.Save(prefs);
        Example.Start(prefs);
    }

    public static void Do(params string[] commands)
    {
        foreach (string command in commands)
        {
            Example.Run(command);
        }
    }

    public static GameObject Find(string name) => GameObject.Find(name);
    public static bool Shown(string name) => GameObject.Find(name) != null;
    /// <summary>The text of a label, shown or not.</summary>
    public static string Text(string name) => Engine.objects.First(o => o.name == name).GetComponent<Text>().text;
    public static bool Enabled(string button) => Find(button).GetComponent<Button>().enabled;
    public static bool Moves => Find("Player").GetComponent<JudėjimasMobile>().enabled;
    public static Vector3 Player => Find("Player").transform.position;

    public static string Saved(string key)
    {
        PlayerPrefs.Save(prefs);
        return File.ReadLines(prefs).FirstOrDefault(l => l.StartsWith(key + "="))?.Substring(key.Length + 1);
    }

    /// <summary>Past the intro, one swipe starts the round; the aimed stone ends it within 9 s.</summary>
    public static void Die() => Do("wait 9", "swipe left", "wait 9");

    /// <summary>Stones stop on the player model without ending the round.</summary>
    public static void StonesCantHit() => Find("Žaidėjas").tag = "Untagged";
}
