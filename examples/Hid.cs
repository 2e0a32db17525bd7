using System;
using System.Linq;
using System.Threading;
using TorbeVik.Voice.HID;
using TorbeVik.Voice.ValdaTo.ThemeSelector;

namespace Examples
{
    /// <summary>
    /// hid list: every device class with its actions, their names and default commands.
    /// hid watch ID SECONDS [CONFIG]: opens the device (with its configuration, such as the serial
    /// pedal's port), records for SECONDS and prints each action it raises.
    /// </summary>
    static class Hid
    {
        public static int Run(string[] args)
        {
            if (args.Length == 2 && args[1] == "list")
            {
                foreach (var device in Devices((s, e) => { }))
                {
                    Console.WriteLine($"{device.Id}: {device.Description}");
                    foreach (var action in device.Actions)
                        Console.WriteLine($"  {action} \"{device.ActionName(action)}\" -> {(device.DefaultMapping.TryGetValue(action, out var command) ? command : "")}");
                }
                return 0;
            }
            if (args.Length >= 4 && args[1] == "watch")
            {
                var device = Devices((s, e) => Console.WriteLine($"{e.Action} ({s.ActionName(e.Action)})")).FirstOrDefault(d => d.Id == args[2]);
                if (device == null) { Console.WriteLine("No device class " + args[2]); return 1; }
                if (args.Length > 4) device.LoadConfig(args[4]);
                Console.WriteLine($"Watching {device.Description}");
                if (!device.Initialize()) { Console.WriteLine($"{device.Id} is not present"); return 1; }
                device.OnStartRecord();
                Thread.Sleep(int.Parse(args[3]) * 1000);
                device.OnStopRecord();
                device.Deinitialize();
                return 0;
            }
            Console.Error.WriteLine("usage: hid list | hid watch ID SECONDS [CONFIG]");
            return 2;
        }

        /// <summary>
        /// One instance of every device class, as the application creates them.
        /// </summary>
        static HIDDevice[] Devices(HIDEventHandler handler)
        {
            return typeof(HIDDevice).Assembly.GetTypes()
                .Where(t => t.IsSubclassOf(typeof(HIDDevice)) && !t.IsAbstract)
                .Select(t => t == typeof(FootHIDDeviceSerialRTSCTS)
                    ? new FootHIDDeviceSerialRTSCTS(handler, AuthType.Default)
                    : (HIDDevice)Activator.CreateInstance(t, handler))
                .ToArray();
        }
    }
}
