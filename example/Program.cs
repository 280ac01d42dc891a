// The start: plays the engine's part for the main menu, then presses the buttons named on the command line.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
    private static readonly string[] Objects = { "SettingDialouge", "PrivacyDialogue", "highquality", "Mediumquality", "lowquality", "on", "off", "audiosource" };

    // Lays out the menu's objects, the options dialog closed, and calls Start() as the engine does.
    public static MainMenu Launch()
    {
        var menu = new MainMenu();
        foreach (var name in Objects)
        {
            var gameObject = new GameObject(name);
            gameObject.SetActive(name != "SettingDialouge");
            typeof(MainMenu).GetField(name).SetValue(menu, gameObject);
        }
        typeof(MainMenu).GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(menu, null);
        return menu;
    }

    public static void Press(MainMenu menu, string button) => typeof(MainMenu).GetMethod(button).Invoke(menu, null);

    // The active objects, the audio source and the quality level, as the player sees them.
    public static string State(MainMenu menu)
    {
        var active = Objects.Where(name => ((GameObject)typeof(MainMenu).GetField(name).GetValue(menu)).activeSelf);
        var audio = menu.audiosource.GetComponent<AudioSource>().enabled ? "on" : "off";
        return string.Join(" ", active) + ", audio " + audio + ", quality " + QualitySettings.GetQualityLevel();
    }

    public static void Main(string[] args)
    {
        var menu = Launch();
        Console.WriteLine(State(menu));
        foreach (var button in args)
        {
            Press(menu, button);
            Console.WriteLine(State(menu));
        }
    }
}
