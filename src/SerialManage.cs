using System;
using System.IO.Ports;
using UnityEngine;

/// <summary>
/// The serial link to the bat's vibration board. The port is named by the environment variable
/// SERIAL_PORT and opened once, on first use. With no board the game goes on: errors are logged
/// and never reach the scripts.
/// </summary>
public static class SerialManage
{
    public static readonly SerialPort Decport = Open();

    static SerialPort Open()
    {
        var port = new SerialPort();
        string name = Environment.GetEnvironmentVariable("SERIAL_PORT");
        if (string.IsNullOrEmpty(name))
        {
            return port;
        }
        try
        {
            port.PortName = name;
            port.Open();
        }
        catch (Exception e)
        {
            Debug.Log("serial port " + name + " not opened: " + e.Message);
        }
        return port;
    }

    /// <summary>
    /// Sends the text while the port is open.
    /// </summary>
    public static void Write(string text)
    {
        try
        {
            if (Decport.IsOpen)
            {
                Decport.Write(text);
            }
        }
        catch (Exception e)
        {
            Debug.Log("serial write failed: " + e.Message);
        }
    }
}
