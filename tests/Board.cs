using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Threading;

/// <summary>The bat board's stand-in: a socat pty pair. The game runs as its own process with
/// SERIAL_PORT set to one end; the test reads the other.</summary>
sealed class Board : IDisposable
{
    readonly string folder = Directory.CreateTempSubdirectory().FullName;
    readonly Process socat;
    readonly SerialPort port;

    public Board()
    {
        socat = Process.Start("socat", $"pty,raw,echo=0,link={folder}/board pty,raw,echo=0,link={folder}/game");
        for (int i = 0; i < 50 && !File.Exists(folder + "/game"); i++) Thread.Sleep(100);
        port = new SerialPort(folder + "/board") { ReadTimeout = 2000 };
        port.Open();
    }

    /// <summary>Runs the example with the commands on its standard input; returns its output.</summary>
    public string Play(params string[] commands)
    {
        var start = new ProcessStartInfo("dotnet", typeof(Program).Assembly.Location)
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        start.Environment["SERIAL_PORT"] = folder + "/game";
        using var game = Process.Start(start);
        game.StandardInput.Write(string.Join("\n", commands) + "\n");
        game.StandardInput.Close();
        string output = game.StandardOutput.ReadToEnd();
        game.WaitForExit();
        return output;
    }

    public string Received()
    {
        Thread.Sleep(200);
        return port.ReadExisting();
    }

    public void Dispose()
    {
        port.Dispose();
        socat.Kill();
        Directory.Delete(folder, true);
    }
}
