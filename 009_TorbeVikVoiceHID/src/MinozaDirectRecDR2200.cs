/*
 * Describes one USB dictation device model to the Win32KeyUsbHIDDevice base using fixed vendor and
 * product IDs, a table from single-bit button codes to action names, and default commands per
 * action name. RetrieveKeyCode turns each 65-byte report into the code that KeyActions is keyed
 * by. Both tables are filled in the constructor. The table matches DR2100's except that there is
 * no COMMAND code.
 */
using System;
using PeldeFen.UsbHID;
using TorbeVik.Voice.HID.Properties;

namespace TorbeVik.Voice.HID
{
    public class MinozaDirectRecDR2200 : Win32KeyUsbHIDDevice
    {
        /// <summary>
        /// Hidden with new, so this class's own references, including the HidId constructed below,
        /// use this model's product value.
        /// </summary>
        protected new const int UsbVendorId = 0x07B4;
        protected new const int UsbProductId = 0x0254;

        /// <summary>
        /// Assigned once in the constructor and handed back by the HidId override.
        /// </summary>
        private HidDeviceId hidId;

        public override bool LedsEnabled
        {
            get { return true; }
        }

        public override string Id
        {
            get { return "MinozaDirectRecDR2200"; }
        }

        public override string Description
        {
            get { return Resources.MinozaDirectRecDR2200_Description; }
        }

        protected override HidDeviceId HidId
        {
            get { return this.hidId; }
        }

        /// <summary>
        /// Create the instance.
        /// </summary>
        /// <param name="Handler">Delegate used when a HID event occurs.</param>
        public MinozaDirectRecDR2200(HIDEventHandler Handler) : base(Handler)
        {
            this.hidId = new HidDeviceId(UsbVendorId, UsbProductId);

            ResourceManager = Resources.ResourceManager;

            // Every code is one bit of the big-endian value from RetrieveKeyCode. For example,
            // 0x00400000 (F1) comes from Data[2] = 0x40 with the other three bytes at zero.
            KeyActions.Add(0x10000000, "RECORD");
            KeyActions.Add(0x01000000, "STOP");  
            KeyActions.Add(0x02000000, "PLAY");
            KeyActions.Add(0x08000000, "FASTFORWARD");
            KeyActions.Add(0x04000000, "REWIND");
            // Has its own code, distinct from REWIND, but both actions get Media_Rewind as their
            // P_ default below.
            KeyActions.Add(0x00080000, "REWIND_ON_SLIDE");
            KeyActions.Add(0x00040000, "NEWLINE");
            KeyActions.Add(0x00000001, "INSOVR");
            KeyActions.Add(0x00400000, "F1");
            KeyActions.Add(0x00800000, "F2");
            KeyActions.Add(0x00000800, "F3");
            KeyActions.Add(0x00004000, "F4");

            // RECORD starts recognition on its P_ entry and stops it on R_. PLAY plays on P_ and
            // sends Media_Stop on R_. An empty string leaves an entry with no command.
            DefaultKeyMapping.Add("P_RECORD", "ND_RecogStart");  //RECORD
            DefaultKeyMapping.Add("R_RECORD", "ND_RecogStop");
            DefaultKeyMapping.Add("P_STOP", "Media_Stop");  //STOP
            DefaultKeyMapping.Add("R_STOP", "");
            DefaultKeyMapping.Add("P_PLAY", "Media_Play");  //PLAY
            DefaultKeyMapping.Add("R_PLAY", "Media_Stop");
            DefaultKeyMapping.Add("P_FASTFORWARD", "Media_FastForward");  //FASTFORWARD
            DefaultKeyMapping.Add("R_FASTFORWARD", "");
            DefaultKeyMapping.Add("P_REWIND_ON_SLIDE", "Media_Rewind");  //REWIND_ON_SLIDE
            DefaultKeyMapping.Add("R_REWIND_ON_SLIDE", "");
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
            // Reports are decoded only when they are exactly 65 bytes long and start with 0x00.
            // Otherwise the result is -1, which no entry in KeyActions uses.
            if (Data == null || Data.Length != 65 || Data[0] != 0x00)
            {
                return -1;  //Don't care package
            }
            // Packs bytes 1 to 4 most significant first and ignores bytes 5 to 64. For example,
            // Data[4] = 0x01 with the rest zero gives 0x00000001, which is INSOVR.
            return Data[1] * 256 * 256 * 256 + Data[2] * 256 * 256 + Data[3] * 256 + Data[4];
        }
    }
}
