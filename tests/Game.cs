using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts keep their state in statics, as the engine's scripts do: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays typed commands through the example host, as a player would, and reads the screen.</summary>
static class Game
{
    /// <summary>The ball is released within a second of the scene's start, and thrown 4 s later.</summary>
    public const string Pitch = "wait 5";

    /// <summary>Starts from the title, runs the commands and returns what the game printed.</summary>
    public static string Play(params string[] commands) => Capture(() =>
    {
        Program.Start();
        Array.ForEach(commands, Program.Run);
    });

    /// <summary>Goes on playing the current scene.</summary>
    public static string Run(params string[] commands) => Capture(() => Array.ForEach(commands, Program.Run));

    static string Capture(Action play)
    {
        var output = new StringWriter();
        var before = Console.Out;
        Console.SetOut(output);
        try
        {
            play();
        }
        finally
        {
            Console.SetOut(before);
        }
        return output.ToString();
    }

    public static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();

    public static string Text(string name) => Get<Text>(name).text;

    public static bool Shown(string name) => GameObject.Find(name) != null && Get<Text>(name).enabled;
}
