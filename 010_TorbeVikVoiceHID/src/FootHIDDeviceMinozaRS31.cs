/*
 * Describes a USB foot pedal (vendor 0x07B4, product 0x025F) with four inputs, adding UP to the
 * usual three. Its key code spans two report bytes, so RetrieveKeyCode combines them into one
 * value that matches the KeyActions keys.
 */
using PeldeFen.UsbHID;
using System.Resources;

namespace TorbeVik.Voice.HID
{
    public class FootHIDDeviceMinozaRS31 : Win32KeyUsbHIDDevice
    {
        protected const int UsbVendorId = 0x07B4;
        protected const int UsbProductId = 0x025F;

        public override bool LedsEnabled => false;

        private HidDeviceId hidId;
        public override string Id => "FootDeviceMinozaRS31";
        public override string Description => Properties.Resources.FootHIDDeviceMinozaRS31_Description;
        protected override HidDeviceId HidId => hidId;

        public FootHIDDeviceMinozaRS31(HIDEventHandler Handler) : base(Handler)
        {
            hidId = new HidDeviceId(UsbVendorId, UsbProductId);
            
            this.ResourceManager = Properties.Resources.ResourceManager;

            this.KeyActions.Add(4, "LEFT");
            this.KeyActions.Add(2, "MIDDLE");
            // Code 0x0200 can only arise from byte 4 in RetrieveKeyCode, and this input has no
            // entry in the default mapping below.
            this.KeyActions.Add(0x0200, "UP");
            this.KeyActions.Add(1, "RIGHT");

            DefaultKeyMapping.Add("P_LEFT", "Media_Rewind");
            DefaultKeyMapping.Add("P_MIDDLE", "Media_Play");
            DefaultKeyMapping.Add("R_MIDDLE", "Media_Stop");
            DefaultKeyMapping.Add("P_RIGHT", "Media_FastForward");

        }

        protected override int RetrieveKeyCode(byte[] Data)
        {
            // Only nine-byte reports with bytes 0 to 2 zero pass; others give -1. The code is then
            // byte 3 plus byte 4 times 0x100: {0,0,0,0,2,…} yields 0x0200 (UP), and {0,0,0,4,0,…}
            // yields 4 (LEFT).
            if (Data == null || Data.Length != 9 || Data[0] != 0 || Data[1] != 0 || Data[2] != 0)
            {
                return -1;
            }

            /* Keycode = byte[3] + byte[4] * 0x100 */
            return Data[3] + (Data[4] * 0x100);
        }
    }
}
