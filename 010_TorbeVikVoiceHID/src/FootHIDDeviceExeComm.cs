/*
 * Describes one USB foot pedal (vendor 0x05F3, product 0x00FF) to the shared Win32KeyUsbHIDDevice
 * base. The constructor registers the pedal's key codes and its default media mappings, and
 * RetrieveKeyCode turns each raw report into one of those codes.
 */
using PeldeFen.UsbHID;
using System.Resources;

namespace TorbeVik.Voice.HID
{
    public class FootHIDDeviceExeComm : Win32KeyUsbHIDDevice
    {
        protected const int UsbVendorId = 0x05F3;
        protected const int UsbProductId = 0x00FF;

        public override bool LedsEnabled => false;

        private HidDeviceId hidId;
        public override string Id => "FootDevice-ExeComm";
        public override string Description => Properties.Resources.FootHIDDeviceExeComm_Description;
        protected override HidDeviceId HidId => hidId;


        public FootHIDDeviceExeComm(HIDEventHandler Handler) : base(Handler)
        {
            hidId = new HidDeviceId(UsbVendorId, UsbProductId);
            
            this.ResourceManager = Properties.Resources.ResourceManager;

            // Each pedal reports a single code (1, 2 or 4), and these names reappear inside the
            // default mapping keys below.
            this.KeyActions.Add(1, "LEFT");
            this.KeyActions.Add(2, "MIDDLE");
            this.KeyActions.Add(4, "RIGHT");

            DefaultKeyMapping.Add("P_LEFT", "Media_Rewind");
            DefaultKeyMapping.Add("P_MIDDLE", "Media_Play");
            DefaultKeyMapping.Add("R_MIDDLE", "Media_Stop");
            DefaultKeyMapping.Add("P_RIGHT", "Media_FastForward");

        }

        protected override int RetrieveKeyCode(byte[] Data)
        {
            // Only a three-byte report whose first and last bytes are zero is accepted; anything
            // else yields -1. For example, {0,4,0} returns 4, which KeyActions names RIGHT.
            if (Data == null || Data.Length != 3 || Data[0] != 0 || Data[2] != 0)
            {
                return -1;
            }

            /* Keycode = byte[1] */
            return Data[1];
        }
    }
}
