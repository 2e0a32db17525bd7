// Stand-in for the outside USB HID library (PeldeFen.UsbHID, PeldeFen, MMSystem) with the members
// TorbeVik.Voice.HID calls. Its devices are files: the folder named by USBHID_DEVICES holds one
// file per present device, VVVV-PPPP.reports (vendor and product id in hex) or, for Philips ids,
// VVVV-PPPP-LFH.reports; each line is one input report as hex bytes, read as it is appended.
// LED changes are appended to leds.log in the same folder.
using System;
using System.IO;
using System.Linq;
using System.Threading;

namespace PeldeFen.UsbHID
{
    public class HidDeviceId
    {
        public readonly int VendorId, ProductId;

        public HidDeviceId(int VendorId, int ProductId)
        {
            this.VendorId = VendorId;
            this.ProductId = ProductId;
        }

        internal virtual string FileName => $"{VendorId:X4}-{ProductId:X4}.reports";
    }

    public class PhilipsHidDeviceId : HidDeviceId
    {
        public readonly int LFH;

        public PhilipsHidDeviceId(int VendorId, int ProductId, int LFH) : base(VendorId, ProductId)
        {
            this.LFH = LFH;
        }

        internal override string FileName => $"{VendorId:X4}-{ProductId:X4}-{LFH}.reports";
    }

    public enum LedColor { None, Green, Red }

    public enum LedState { Off, On }

    /// <summary>
    /// An open device: its input reports go to the handler given to Open, on a reader thread.
    /// </summary>
    public class HidDevice
    {
        private readonly Action<byte[]> InputReport;
        private readonly string path;
        private volatile bool closed;

        internal static string Folder => Environment.GetEnvironmentVariable("USBHID_DEVICES") ?? "";

        public static bool IsPresent(HidDeviceId Id)
        {
            return Id != null && File.Exists(Path.Combine(Folder, Id.FileName));
        }

        /// <summary>
        /// Null when the device is not present.
        /// </summary>
        public static HidDevice Open(HidDeviceId Id, Action<byte[]> InputReport)
        {
            if (!IsPresent(Id)) return null;
            var device = new HidDevice(Path.Combine(Folder, Id.FileName), InputReport);
            new Thread(device.Read) { IsBackground = true }.Start();
            return device;
        }

        private HidDevice(string path, Action<byte[]> InputReport)
        {
            this.path = path;
            this.InputReport = InputReport;
        }

        public void Close()
        {
            closed = true;
        }

        private void Read()
        {
            using (var reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                while (!closed)
                {
                    string line = reader.ReadLine();
                    if (line == null) { Thread.Sleep(20); continue; }
                    line = line.Trim();
                    if (line == "" || line.StartsWith("#")) continue;
                    byte[] report = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(b => Convert.ToByte(b, 16)).ToArray();
                    InputReport(report);
                }
        }
    }
}

namespace PeldeFen
{
    public enum SpeechMikeKeysPhilips3010 : long
    {
        RECORD = 0x1, STOP = 0x2, PLAY = 0x4, FAST_FORWARD = 0x8, REWIND = 0x10, TRAIL_PRIORITY = 0x20, INS_OVERWRITE = 0x40,
        INS_TEXT = 0x80, FUNCTION1 = 0x200, FUNCTION2 = 0x400, FUNCTION3 = 0x800, FUNCTION4 = 0x1000, COMMAND = 0x2000
    }

    public enum SpeechMikeKeysPhilips3200 : long
    {
        RECORD = 0x1, PLAY = 0x4, FAST_FORWARD = 0x8, REWIND = 0x10, TRAIL_PRIORITY = 0x20, INS_OVERWRITE = 0x40,
        INS_TEXT = 0x80, FUNCTION1 = 0x200, FUNCTION2 = 0x400, FUNCTION3 = 0x800
    }

    public enum SpeechMikeKeysPhilips3220 : long
    {
        RECORD = 0x1, STOP = 0x2, PLAY = 0x4, FAST_FORWARD = 0x8, REWIND = 0x10, TRAIL_PRIORITY = 0x20, INS_OVERWRITE = 0x40,
        INS_TEXT = 0x80, FUNCTION1 = 0x200, FUNCTION2 = 0x400, FUNCTION3 = 0x800
    }

    public enum SpeechMikeKeysPhilips3300 : long
    {
        RECORD = 0x1, PLAY = 0x4, FAST_FORWARD = 0x8, REWIND = 0x10, TRAIL_PRIORITY = 0x20, INS_OVERWRITE = 0x40,
        INS_TEXT = 0x80, FUNCTION1 = 0x200, FUNCTION2 = 0x400, FUNCTION3 = 0x800
    }
}

namespace MMSystem
{
    public static class UsbCtrl
    {
        public static void SetLed(int Led, PeldeFen.UsbHID.LedColor Color, PeldeFen.UsbHID.LedState State)
        {
            File.AppendAllText(Path.Combine(PeldeFen.UsbHID.HidDevice.Folder, "leds.log"), $"SetLed {Led} {Color} {State}{Environment.NewLine}");
        }
    }
}
