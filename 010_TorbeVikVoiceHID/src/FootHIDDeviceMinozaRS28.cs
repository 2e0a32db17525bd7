/*
 * Describes a USB foot pedal (vendor 0x07B4, product 0x0218) to the Win32KeyUsbHIDDevice base. It
 * uses the same pedal names and default media mappings as the other pedal classes, but its reports
 * carry the key code in byte 3 behind three zero bytes.
 */
using PeldeFen.UsbHID;
using System.Resources;

namespace TorbeVik.Voice.HID
{
    public class FootHIDDeviceMinozaRS28 : Win32KeyUsbHIDDevice
    {
        protected const int UsbVendorId = 0x07B4;
        protected const int UsbProductId = 0x0218;


        public override bool LedsEnabled => false;

        private HidDeviceId hidId;
        public override string Id => "FootDeviceMinozaRS28";
        public override string Description => Properties.Resources.FootHIDDeviceMinozaRS28_Description;
        protected override HidDeviceId HidId => hidId;


        public FootHIDDeviceMinozaRS28(HIDEventHandler Handler) : base(Handler)
        {
            hidId = new HidDeviceId(UsbVendorId, UsbProductId);
            
            this.ResourceManager = Properties.Resources.ResourceManager;

            // Here code 4 is the middle pedal and 2 the right one, the reverse of the ExeComm
            // pedal, so the codes must not be copied between classes.
            this.KeyActions.Add(1, "LEFT");
            this.KeyActions.Add(4, "MIDDLE");
            this.KeyActions.Add(2, "RIGHT");

            DefaultKeyMapping.Add("P_LEFT", "Media_Rewind");
            DefaultKeyMapping.Add("P_MIDDLE", "Media_Play");
            DefaultKeyMapping.Add("R_MIDDLE", "Media_Stop");
            DefaultKeyMapping.Add("P_RIGHT", "Media_FastForward");

        }

        protected override int RetrieveKeyCode(byte[] Data)
        {
            // Bytes 0 to 2 must be zero, and byte 3 is returned; {0,0,0,4} gives 4, the MIDDLE
            // pedal, while a report with a nonzero leading byte gives -1.
            if (Data == null || Data[0] != 0 || Data[1] != 0 || Data[2] != 0)
            {
                return -1;
            }

            /* Keycode = byte[3] */
            return Data[3];
        }
    }
}
