/*
 * Drives the HID device classes against report files. Each test points USBHID_DEVICES at a fresh
 * temporary folder, writes a file of hex-encoded reports named for a device, initializes the
 * device and collects the actions its event handler reports. Watch waits for the events and then
 * deinitializes the device. The serial pedal tests instead use a pseudo-terminal pair made by
 * socat plus a state file. Reflection checks every concrete device class for its id, description,
 * mapping and action names.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using TorbeVik.Voice.HID;
using TorbeVik.Voice.ValdaTo.ThemeSelector;
using Xunit;

namespace Tests.HID
{
    /// <summary>
    /// Devices of the USB HID stand-in are report files in the folder named by USBHID_DEVICES.
    /// </summary>
    public class DeviceTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "hid-" + Guid.NewGuid().ToString("N"));
        private readonly List<string> events = new List<string>();

        public DeviceTests()
        {
            Directory.CreateDirectory(folder);
            // The variable is process-wide, so each test instance resets it to its own folder.
            Environment.SetEnvironmentVariable("USBHID_DEVICES", folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private void Record(HIDDevice sender, HIDEventArgs e)
        {
            // Events are added under the same lock that Watch takes when it copies the list.
            lock (events) events.Add(e.Action);
        }

        /// <summary>
        /// Formats bytes as space-separated two-digit hex pairs, for example {0, 16} as "00 10".
        /// </summary>
        private static string Report(params byte[] bytes) => string.Join(" ", bytes.Select(b => b.ToString("X2")));

        /// <summary>
        /// A 65-byte report: a zero byte, the four given bytes, then 60 zeros.
        /// </summary>
        private static string Minoza(byte b1, byte b2, byte b3, byte b4) => Report(new byte[] { 0, b1, b2, b3, b4 }.Concat(new byte[60]).ToArray());

        private string[] Watch(HIDDevice device, string file, int count, params string[] reports)
        {
            File.WriteAllLines(Path.Combine(folder, file), reports);
            Assert.True(device.Initialize());
            // Polls for up to 2 s (200 × 10 ms) until count events have arrived, then waits 50 ms
            // more so events beyond count are caught too. If fewer events than count arrive, the
            // full wait is spent.
            for (int i = 0; i < 200 && events.Count < count; i++) Thread.Sleep(10);
            Thread.Sleep(50);
            device.Deinitialize();
            lock (events) return events.ToArray();
        }

        [Fact]
        public void EveryDeviceClassNamesItsActionsAndDefaults()
        {
            // Every class takes the handler alone, except the serial pedal, which also needs an
            // AuthType.
            var devices = typeof(HIDDevice).Assembly.GetTypes()
                .Where(t => t.IsSubclassOf(typeof(HIDDevice)) && !t.IsAbstract)
                .Select(t => t == typeof(FootHIDDeviceSerialRTSCTS) ? new FootHIDDeviceSerialRTSCTS(Record, AuthType.Default) : (HIDDevice)Activator.CreateInstance(t, (HIDEventHandler)Record))
                .ToList();

            Assert.Equal(37, devices.Count);
            Assert.Equal(devices.Count, devices.Select(d => d.Id).Distinct().Count());
            // Ids must be unique, and each device needs a description, a default mapping and at
            // least one action whose display name differs from its code.
            Assert.All(devices, d =>
            {
                Assert.False(string.IsNullOrEmpty(d.Description), d.Id);
                Assert.NotEmpty(d.DefaultMapping);
                Assert.Contains(d.Actions, a => d.ActionName(a) != a);
            });
        }

        [Fact]
        public void KeyPressesAndReleasesArriveAsActionsInOrder()
        {
            var device = new MinozaDirectRecRM4110(Record);
            Assert.False(device.IsDevicePresent);

            // Four events are awaited but five arrive, and the fifth is caught by the extra 50 ms
            // that Watch waits.
            var actions = Watch(device, "07B4-029A.reports", 4,
                Minoza(0x10, 0, 0, 0),
                Minoza(0x12, 0, 0, 0x01),
                Minoza(0x02, 0, 0, 0));

            // 0x10 presses P_RECORD. 0x12 adds bit 0x02 (P_PLAY), and the fourth byte 0x01 adds
            // P_INSOVR. 0x02 then clears 0x10 and the fourth byte, releasing both while P_PLAY
            // stays held.
            Assert.Equal(new[] { "P_RECORD", "P_PLAY", "P_INSOVR", "R_RECORD", "R_INSOVR" }, actions);
            Assert.True(device.IsDevicePresent);
            Assert.Equal("Record key", device.ActionName("P_RECORD"));
        }

        [Fact]
        public void ReportsTheDecodersCannotReadAreIgnored()
        {
            // The first report loses its leading "00 ", which makes it one byte short, and the
            // second starts with 01 instead of 00. Both are dropped, and only the third report
            // gives an action.
            var actions = Watch(new MinozaDirectRecRM4110(Record), "07B4-029A.reports", 2,
                Minoza(0x10, 0, 0, 0).Substring(3),
                "01" + Minoza(0x10, 0, 0, 0).Substring(2),
                Minoza(0x01, 0, 0, 0));
            Assert.Equal(new[] { "P_STOP" }, actions);

            events.Clear();
            // In the same way, a four-byte report and a report starting with 1 are dropped for
            // this device.
            actions = Watch(new SpeechMikeHIDDevicePhilips3200(Record), "0911-0C1C-3200.reports", 2,
                Report(0, 1, 0, 0),
                Report(1, 1, 0, 0, 0),
                Report(0, 0, 4, 0, 0));
            Assert.Equal(new[] { "P_F2" }, actions);

            events.Clear();
            var slide = new SpeechMikeHIDDevicePhilips4010(Record);
            actions = Watch(slide, "0911-0C1C-4010.reports", 2, Report(0, 0x10, 0, 0, 0), Report(0, 0, 0, 0, 0));
            Assert.Equal(new[] { "P_REWIND_ON_SLIDE", "R_REWIND_ON_SLIDE" }, actions);
            Assert.Equal("Media_Rewind", slide.DefaultMapping["P_REWIND_ON_SLIDE"]);

            events.Clear();
            // Only the change in the second byte gives events here; the trailing 4 going back to 0
            // adds none.
            actions = Watch(new FootHIDDeviceMinozaRS28(Record), "07B4-0218.reports", 2,
                Report(0, 1, 0, 4),
                Report(0, 0, 0, 4),
                Report(0, 0, 0, 0));
            Assert.Equal(new[] { "P_MIDDLE", "R_MIDDLE" }, actions);
        }

        [Fact]
        public void ActionNamesFallBackToTheAction()
        {
            Assert.Equal("Generic 2 Key HID Footswitch", new FootHIDDeviceMinozaRS28(Record).Description);
            Assert.Equal("Middle key", new FootHIDDeviceMinozaRS28(Record).ActionName("R_MIDDLE"));
            // Unknown action codes come back unchanged.
            Assert.Equal("P_UNKNOWN", new FootHIDDeviceMinozaRS28(Record).ActionName("P_UNKNOWN"));
            Assert.Equal("Command key", new SpeechMikeHIDDevicePhilips5270(Record).ActionName("P_COMMAND"));
            Assert.Equal("Middle small key", new FootHIDDevicePhilips2310(Record).ActionName("P_MIDDLE_SMALL"));
            Assert.Equal("P_NONE", new FootHIDDevicePhilips2310(Record).ActionName("P_NONE"));
            Assert.Equal("Pedal", new FootHIDDeviceSerialRTSCTS(Record, AuthType.Default).ActionName("P_BUTTON"));
        }

        [Fact]
        public void RecordingLightsTheRecordLed()
        {
            var device = new MinozaDirectRecRM4010(Record);

            device.OnStartRecord();
            device.OnStopRecord();

            Assert.True(device.LedsEnabled);
            // The LED calls made while recording end up as lines in leds.log in the devices
            // folder.
            Assert.Equal(new[] { "SetLed 1 None On", "SetLed 1 None Off" }, File.ReadAllLines(Path.Combine(folder, "leds.log")));
        }

        [Fact]
        public void APresenceCheckOpensADeviceThatAppeared()
        {
            var device = new FootHIDDeviceExeComm(Record);
            // No report file exists yet, so Initialize fails. CheckDevicePresent later opens the
            // device once its file appears, and events start to arrive.
            Assert.False(device.Initialize());

            File.WriteAllLines(Path.Combine(folder, "05F3-00FF.reports"), new[] { Report(0, 2, 0) });
            device.CheckDevicePresent();
            for (int i = 0; i < 200 && events.Count == 0; i++) Thread.Sleep(10);
            device.Deinitialize();

            Assert.Equal(new[] { "P_MIDDLE" }, events);
        }

        [Fact]
        public void SerialPedalKeepsItsPortAsConfigurationAndFailsOnAMissingPort()
        {
            var pedal = new FootHIDDeviceSerialRTSCTS(Record, AuthType.Default);
            Assert.Equal("", pedal.DefaultConfig());
            // The configuration is just the port path, saved back as given. This path does not
            // exist, so Initialize fails and the device is not present.
            pedal.LoadConfig(Path.Combine(folder, "ttyNONE"));

            Assert.Equal(Path.Combine(folder, "ttyNONE"), pedal.SaveConfig());
            Assert.False(pedal.Initialize());
            Assert.False(pedal.IsDevicePresent);
            Assert.Equal(new[] { "P_BUTTON", "R_BUTTON" }, pedal.Actions);
            Assert.Equal("ND_RecogStart", pedal.DefaultMapping["P_BUTTON"]);
        }

        [Fact]
        public void SerialPedalPressAndReleaseArriveUntilDeinitialized()
        {
            // The port is one end of a pseudo-terminal pair; the preloaded pedal stand-in
            // (stubs/serialpedal.c) gives it modem lines and reads the pedal from this file.
            string port = Path.Combine(folder, "pedal"), pedalFile = Path.Combine(folder, "pedal.state");
            File.WriteAllText(pedalFile, "0");
            Environment.SetEnvironmentVariable("SERIALPEDAL_FILE", pedalFile);
            // socat links two raw pseudo-terminals and makes symlinks to them at port and
            // port.other, which appear only some time after it starts.
            var socat = Process.Start(new ProcessStartInfo("socat", $"pty,raw,echo=0,link={port} pty,raw,echo=0,link={port}.other") { UseShellExecute = false });
            try
            {
                // Waits up to 2 s for the symlink before the pedal opens it.
                for (int i = 0; i < 200 && !File.Exists(port); i++) Thread.Sleep(10);
                var pedal = new FootHIDDeviceSerialRTSCTS(Record, AuthType.Default);
                pedal.LoadConfig(port);
                Assert.True(pedal.Initialize());

                File.WriteAllText(pedalFile, "1");
                for (int i = 0; i < 200 && events.Count < 1; i++) Thread.Sleep(10);
                File.WriteAllText(pedalFile, "0");
                for (int i = 0; i < 200 && events.Count < 2; i++) Thread.Sleep(10);
                pedal.Deinitialize();
                // A press made after Deinitialize must give no event within 200 ms.
                File.WriteAllText(pedalFile, "1");
                Thread.Sleep(200);

                Assert.Equal(new[] { "P_BUTTON", "R_BUTTON" }, events);
                Assert.False(pedal.IsDevicePresent);
            }
            finally
            {
                // socat is killed even when an assertion fails, so no pseudo-terminal pair
                // outlives the test.
                socat.Kill();
            }
        }
    }
}
