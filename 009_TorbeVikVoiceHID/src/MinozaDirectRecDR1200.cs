/*
 * Describes one USB dictation device model to the shared Win32KeyUsbHIDDevice base, giving it
 * fixed vendor and product IDs, a table from 32-bit button codes to action names, and default
 * commands for each action. Raw reports go through RetrieveKeyCode, which packs bytes 1 to 4 into
 * a single code that can be looked up in KeyActions. Both tables are filled in the constructor.
 */
using System;
using PeldeFen.UsbHID;
using TorbeVik.Voice.HID.Properties;

namespace TorbeVik.Voice.HID
{
    public class MinozaDirectRecDR1200 : Win32KeyUsbHIDDevice
    {

        /// <summary>
        /// Declared with new, so references inside this class, including the HidId built in the
        /// constructor, use this model's values and not the base class constants.
        /// </summary>
        protected new const int UsbVendorId = 0x07B4;
        protected new const int UsbProductId = 0x0255;

        /// <summary>
        /// Built once in the constructor from the two constants above and returned unchanged by
        /// HidId.
        /// </summary>
        private HidDeviceId hidId;

        public override bool LedsEnabled
        {
            get { return true; }
        }

        public override string Id
        {
            get { return "MinozaDirectRecDR1200"; }
        }

        public override string Description
        {
            get { return Resources.MinozaDirectRecDR1200_Description; }
        }

        protected override HidDeviceId HidId
        {
            get { return this.hidId; }
        }

        /// <summary>
        /// Create the instance.
        /// </summary>
        /// <param name="Handler">Delegate used when a HID event occurs.</param>
        public MinozaDirectRecDR1200(HIDEventHandler Handler) : base(Handler)
        {
            this.hidId = new HidDeviceId(UsbVendorId, UsbProductId);

            ResourceManager = Resources.ResourceManager;

            // Each code has one bit set and matches the big-endian value that RetrieveKeyCode
            // builds. For example, Data[2] = 0x04 with bytes 1, 3 and 4 at zero gives 0x00040000,
            // which is NEWLINE.
            KeyActions.Add(0x10000000, "RECORD");
            KeyActions.Add(0x02000000, "PLAY");
            KeyActions.Add(0x08000000, "FASTFORWARD");
            KeyActions.Add(0x04000000, "REWIND");
            KeyActions.Add(0x00040000, "NEWLINE");
            KeyActions.Add(0x00000001, "INSOVR");
            KeyActions.Add(0x00400000, "F1");
            KeyActions.Add(0x00800000, "F2");
            KeyActions.Add(0x00000800, "F3");
            KeyActions.Add(0x00004000, "F4");

            // Defaults are keyed by action name with a P_ or R_ prefix, and an empty string leaves
            // that entry without a command. Here RECORD and PLAY each get a single toggle command
            // on P_ and nothing on R_.
            DefaultKeyMapping.Add("P_RECORD", "ND_RecogToggle");  //RECORD
            DefaultKeyMapping.Add("R_RECORD", "");
            DefaultKeyMapping.Add("P_STOP", "Media_Stop");  //STOP
            DefaultKeyMapping.Add("R_STOP", "");
            DefaultKeyMapping.Add("P_PLAY", "ND_PlayToggleFrom");  //PLAY
            DefaultKeyMapping.Add("R_PLAY", "");
            DefaultKeyMapping.Add("P_FASTFORWARD", "Media_FastForward");  //FASTFORWARD
            DefaultKeyMapping.Add("R_FASTFORWARD", "");
            DefaultKeyMapping.Add("P_REWIND", "Media_Rewind");  //REWIND
            DefaultKeyMapping.Add("R_REWIND", "");
            DefaultKeyMapping.Add("P_NEWLINE", "");  //NEWLINE
            DefaultKeyMapping.Add("R_NEWLINE", "");
            DefaultKeyMapping.Add("P_INSOVR", "");  //INSOVR
            DefaultKeyMapping.Add("R_INSOVR", "");
            DefaultKeyMapping.Add("P_INSTR", "");  //INSTR
            DefaultKeyMapping.Add("R_INSTR", "");
            DefaultKeyMapping.Add("P_F1", "");  //F1
            DefaultKeyMapping.Add("R_F1", "");
            DefaultKeyMapping.Add("P_F2", "");  //F2 
            DefaultKeyMapping.Add("R_F2", "");
            DefaultKeyMapping.Add("P_F3", "");  //F3
            DefaultKeyMapping.Add("R_F3", "");
            DefaultKeyMapping.Add("P_F4", "");  //F4
            DefaultKeyMapping.Add("R_F4", "");
        }

        protected override int RetrieveKeyCode(byte[] Data)
        {
            // Only 65-byte reports whose first byte is 0x00 are decoded. A null buffer, any other
            // length or any other first byte gives -1, which matches no code in KeyActions.
            if (Data == null || Data.Length != 65 || Data[0] != 0x00)
            {
                return -1;  //Don't care package
            }
            // Bytes 1 to 4 are read big-endian, and bytes after index 4 are ignored. For example,
            // Data[1] = 0x10 with the rest zero gives 0x10000000, which is RECORD.
            return Data[1] * 256 * 256 * 256 + Data[2] * 256 * 256 + Data[3] * 256 + Data[4];
        }
    }
}
