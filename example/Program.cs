using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Runs the game from typed commands, one a line: Script.Method [argument] presses the button
/// wired to that handler, "wait S" lets the game run S seconds, and "show" prints what the
/// screen shows. At the end of input PlayerPrefs are saved, as on quit.
/// </summary>
public static class Program
{
    // Paid by the store after a purchase; there is no store here, and a purchase answers unpaid.
    static readonly string[] storeHandlers = { "Add2000Coins", "Add10000Coins" };

    public static void Main(string[] args)
    {
        string playerPrefsFile = args.Length > 0 ? args[0]
            : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "zombie-defence", "playerprefs");
        Run(new Scene(playerPrefsFile), Console.In, Console.Out);
    }

    public static void Run(Scene scene, TextReader input, TextWriter output)
    {
        output.WriteLine("Commands: Script.Method [argument] (e.g. PurchasingManager.LetsPlay), wait SECONDS, show.");
        string line;
        while ((line = input.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            if (words[0] == "show" && words.Length == 1) Show(scene, output);
            else if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds) && seconds >= 0) Engine.Run(seconds);
            else Press(scene, words, output);
        }
        PlayerPrefs.Save();
    }

    static void Press(Scene scene, string[] words, TextWriter output)
    {
        string[] names = words[0].Split('.');
        MonoBehaviour script = names.Length == 2 ? scene.ButtonScripts.FirstOrDefault(s => s.GetType().Name == names[0]) : null;
        MethodInfo handler = script?.GetType().GetMethod(names[1], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
        if (handler == null || handler.GetParameters().Length != words.Length - 1)
        {
            output.WriteLine("unknown command or handler: " + string.Join(' ', words));
        }
        else if (storeHandlers.Contains(handler.Name))
        {
            output.WriteLine("The store answers: not paid. No coins added.");
        }
        else
        {
            handler.Invoke(script, words.Skip(1).Select(w => (object)w).ToArray());
        }
    }

    static void Show(Scene scene, TextWriter output)
    {
        foreach (Text text in Object.FindObjectsOfType<Text>())
        {
            output.WriteLine(text.gameObject.name + ": " + text.text);
        }
        output.WriteLine("panels shown: " + string.Join(", ", scene.panels.Where(p => p.activeSelf).Select(p => p.name)));
        foreach (ZombieStats zombie in Object.FindObjectsOfType<ZombieStats>())
        {
            output.WriteLine("zombie at " + zombie.transform.position + ", health " + zombie.currentHealth);
        }
        foreach (LootZombieStats lootZombie in Object.FindObjectsOfType<LootZombieStats>())
        {
            output.WriteLine("loot zombie at " + lootZombie.transform.position + ", health " + lootZombie.currentHealth);
        }
    }
}
