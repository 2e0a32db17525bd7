namespace TorbeVik.Voice.HID
{
    /// <summary>
    /// Philips devices: a report is report id 0 then the key bits in four bytes, lowest byte first.
    /// All models share the action names under the "SpeechMikeHIDDevicePhilips_" prefix.
    /// </summary>
    public abstract class PhilipsKeyUsbHIDDevice : KeyUsbHIDDevice
    {
        protected PhilipsKeyUsbHIDDevice(HIDEventHandler Handler) : base(Handler) { }

        protected override string ActionResourcePrefix => "SpeechMikeHIDDevicePhilips_";

        protected override long KeyCode(byte[] Report)
        {
            if (Report == null || Report.Length < 5 || Report[0] != 0) return -1;
            return Report[1] | Report[2] << 8 | Report[3] << 16 | (long)Report[4] << 24;
        }
    }
}
