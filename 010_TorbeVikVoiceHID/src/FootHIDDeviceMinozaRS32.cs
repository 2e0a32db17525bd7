/*
 * Describes a USB foot pedal (vendor 0x07B4, product 0x026E) to the Win32KeyUsbHIDDevice base. It
 * uses the same nine-byte report layout as the RS31 pedal but only three pedals, so only byte 3 is
 * read as the key code.
 */
using PeldeFen.UsbHID;
using System.Resources;

namespace TorbeVik.Voice.HID
{
    public class FootHIDDeviceMinozaRS32 : Win32KeyUsbHIDDevice
    {
        protected const int UsbVendorId = 0x07B4;
        protected const int UsbProductId = 0x026E;

        public override bool LedsEnabled => false;

        private HidDeviceId hidId;
        public override string Id => "FootDeviceMinozaRS32";
        public override string Description => Properties.Resources.FootHIDDeviceMinozaRS32_Description;
        protected override HidDeviceId HidId => hidId;


        public FootHIDDeviceMinozaRS32(HIDEventHandler Handler) : base(Handler)
        {
            hidId = new HidDeviceId(UsbVendorId, UsbProductId);
            
            this.ResourceManager = Properties.Resources.ResourceManager;

            // The codes match the RS31 pedal's LEFT, MIDDLE and RIGHT, without its UP input.
            this.KeyActions.Add(4, "LEFT");
            this.KeyActions.Add(2, "MIDDLE");
            this.KeyActions.Add(1, "RIGHT");

            DefaultKeyMapping.Add("P_LEFT", "Media_Rewind");
            DefaultKeyMapping.Add("P_MIDDLE", "Media_Play");
            DefaultKeyMapping.Add("R_MIDDLE", "Media_Stop");
            DefaultKeyMapping.Add("P_RIGHT", "Media_FastForward");

        }

        protected override int RetrieveKeyCode(byte[] Data)
        {
            // A report must be nine bytes long with bytes 0 to 2 zero, else -1 is returned. Byte 4
            // is ignored here, so {0,0,0,1,…} gives 1, the RIGHT pedal.
            if (Data == null || Data.Length != 9 || Data[0] != 0 || Data[1] != 0 || Data[2] != 0)
            {
                return -1;
            }

            /* Keycode = byte[3] */
            return Data[3];
        }
    }
}
