// Device stand-in of the switch box (miyasuku.SwitchBox): no device is driven; the output state
// is printed as `switchbox on` or `switchbox off`.
using System;

namespace miyasuku
{
    public sealed class SwitchBox
    {
        public static SwitchBox Instance { get; } = new SwitchBox();

        public bool IsOpened { get; private set; }

        public bool IsConnected() => true;

        public void Open() => IsOpened = true;

        public void Close() => IsOpened = false;

        public void SetOutputSwitchState(bool state) => Console.WriteLine(state ? "switchbox on" : "switchbox off");
    }
}
