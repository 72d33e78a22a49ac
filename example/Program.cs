// The example host: does the engine's part for the scripts. It loads "Title", then reads one
// command a line from standard input and runs whole frames of 1/60 s.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>Degrees a frame that the bat's hinge turns while the bat moves.</summary>
    const float HingeRate = 10f;

    public static void Main()
    {
        Start();
        string line;
        while (!Host.Quitting && (line = Console.ReadLine()) != null)
        {
            Run(line);
        }
    }

    public static void Start()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // The bat board's port is opened once, when the program starts.
        _ = SerialManage.Decport.IsOpen;
        Host.SceneBuilder = Scenes.Build;
        Host.Start("Title");
        Frames(1);
    }

    /// <summary>Runs one command: wait, press, release, tap, click, touch, leave, seed or show.</summary>
    public static void Run(string line)
    {
        line = line.Trim();
        if (line.Length == 0 || line.StartsWith("#")) return;
        int space = line.IndexOf(' ');
        string command = space < 0 ? line : line.Substring(0, space);
        string argument = space < 0 ? string.Empty : line.Substring(space + 1).Trim();
        switch (command)
        {
            case "wait":
                Frames((int)Math.Round(float.Parse(argument) * 60));
                break;
            case "press":
            case "release":
                Host.Hold(argument, command == "press");
                Frames(1);
                break;
            case "tap":
                Run("press " + argument);
                Run("release " + argument);
                break;
            case "click":
                Click(argument.Substring(0, argument.LastIndexOf(' ')), argument.Substring(argument.LastIndexOf(' ') + 1));
                Frames(1);
                break;
            case "touch":
            case "leave":
                Host.Touch(Host.FindWithTag("Player"), GameObject.Find(argument), command == "touch");
                Frames(1);
                break;
            case "seed":
                UnityEngine.Random.InitState(int.Parse(argument));
                break;
            case "show":
                Show();
                break;
            default:
                Console.WriteLine("unknown command " + command);
                break;
        }
    }

    static void Frames(int count)
    {
        for (int i = 0; i < count && !Host.Quitting; i++)
        {
            Hinge();
            Host.Frame();
            if (Host.Quitting) Console.WriteLine("quit");
        }
    }

    /// <summary>Stands in for the bat's hinge joint: while the bat moves and the pivot is free,
    /// the pivot turns about y the way the bat is pushed along x; a held (kinematic) pivot holds
    /// the bat still.</summary>
    static void Hinge()
    {
        var bat = GameObject.Find("bat");
        var ziku = GameObject.Find("ziku");
        if (bat == null || ziku == null) return;
        if (ziku.GetComponent<Rigidbody>().isKinematic) bat.GetComponent<Rigidbody>().velocity = Vector3.zero;
        var velocity = bat.GetComponent<Rigidbody>().velocity;
        if (velocity == Vector3.zero) return;
        var angles = ziku.transform.eulerAngles;
        ziku.transform.eulerAngles = new Vector3(angles.x, angles.y + HingeRate * Math.Sign(velocity.x), angles.z);
    }

    /// <summary>A UI button's click: calls the method on the components of the button's target.</summary>
    static void Click(string name, string method)
    {
        var target = GameObject.Find(Scenes.ClickTargets.TryGetValue(name, out var to) ? to : name);
        if (target == null) return;
        foreach (var behaviour in target.GetComponents<MonoBehaviour>())
        {
            behaviour.GetType().GetMethod(method)?.Invoke(behaviour, null);
        }
    }

    /// <summary>Prints the scene and what is on screen.</summary>
    static void Show()
    {
        Console.WriteLine("scene " + Scenes.Current);
        foreach (var go in Host.Objects.Where(o => o.activeInHierarchy))
        {
            var canvas = go.transform.parent?.GetComponent<Canvas>();
            var text = go.GetComponent<Text>();
            if (text != null && text.enabled && (canvas == null || canvas.enabled))
                Console.WriteLine("text " + go.name + ": " + text.text.Replace("\n", "\\n"));
            var slider = go.GetComponent<Slider>();
            if (slider != null) Console.WriteLine("slider " + go.name + ": " + slider.value.ToString("F2"));
            var image = go.GetComponent<Image>();
            if (image != null) Console.WriteLine("image " + go.name + ": " + image.color);
            var camera = go.GetComponent<Camera>();
            if (camera == null) continue;
            Console.WriteLine("camera " + go.name + ": " + (camera.enabled ? "on" : "off"));
            Console.WriteLine("effect " + go.name + " ContrastEnhance: " + (go.GetComponent<UnityStandardAssets.ImageEffects.ContrastEnhance>().enabled ? "on" : "off"));
            Console.WriteLine("effect " + go.name + " ColorBlindnessSimulator: " + (go.GetComponent<jp.valnovan.ColorBlind.ColorBlindnessSimulator>().enabled ? "on" : "off"));
        }
    }
}
