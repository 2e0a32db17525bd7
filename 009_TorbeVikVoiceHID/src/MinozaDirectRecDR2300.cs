/*
 * Describes one USB dictation device model to the Win32KeyUsbHIDDevice base through its vendor and
 * product IDs, a map from single-bit button codes to action names, and default commands keyed by
 * action name. RetrieveKeyCode reduces each report to one 32-bit code, which is then looked up in
 * KeyActions. Both tables are filled in the constructor. Apart from the product ID, Id and
 * Description, the tables and decoding are the same as DR2100's.
 */
using System;
using PeldeFen.UsbHID;
using TorbeVik.Voice.HID.Properties;

namespace TorbeVik.Voice.HID
{
    public class MinozaDirectRecDR2300 : Win32KeyUsbHIDDevice
    {
        /// <summary>
        /// The new modifier means every unqualified use inside this class, including the HidId
        /// constructed below, resolves to these constants.
        /// </summary>
        protected new const int UsbVendorId = 0x07B4;
        protected new const int UsbProductId = 0x0256;

        /// <summary>
        /// Created once in the constructor from this class's IDs and returned as is by HidId.
        /// </summary>
        private HidDeviceId hidId;

        public override bool LedsEnabled
        {
            get { return true; }
        }

        public override string Id
        {
            get { return "MinozaDirectRecDR2300"; }
        }

        public override string Description
        {
            get { return Resources.MinozaDirectRecDR2300_Description; }
        }

        protected override HidDeviceId HidId
        {
            get { return this.hidId; }
        }

        /// <summary>
        /// Create the instance.
        /// </summary>
        /// <param name="Handler">Delegate used when a HID event occurs.</param>
        public MinozaDirectRecDR2300(HIDEventHandler Handler) : base(Handler)
        {
            this.hidId = new HidDeviceId(UsbVendorId, UsbProductId);

            ResourceManager = Resources.ResourceManager;

            // Keys equal the values RetrieveKeyCode produces. For example, a report with Data[1] =
            // 0x08 and bytes 2 to 4 at zero decodes to 0x08000000, which is FASTFORWARD.
            KeyActions.Add(0x10000000, "RECORD");
            KeyActions.Add(0x01000000, "STOP");  
            KeyActions.Add(0x02000000, "PLAY");
            KeyActions.Add(0x08000000, "FASTFORWARD");
            KeyActions.Add(0x04000000, "REWIND");
            // A separate code from REWIND, but the defaults below give it the same Media_Rewind
            // command on P_.
            KeyActions.Add(0x00080000, "REWIND_ON_SLIDE");
            KeyActions.Add(0x00040000, "NEWLINE");
            KeyActions.Add(0x00000001, "INSOVR");
            KeyActions.Add(0x00400000, "F1");
            KeyActions.Add(0x00800000, "F2");
            KeyActions.Add(0x00000800, "F3");
            KeyActions.Add(0x00004000, "F4");
            // COMMAND is 0x00008000, which is Data[3] = 0x80 with bytes 1, 2 and 4 at zero. It is
            // present here and in DR2100 but not in DR2200.
            KeyActions.Add(0x00008000, "COMMAND");  

            // RECORD uses paired commands, starting recognition on P_ and stopping it on R_. PLAY
            // likewise pairs Media_Play with Media_Stop. Entries with an empty string carry no
            // command.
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
            DefaultKeyMapping.Add("P_COMMAND", "");  //COMMAND
            DefaultKeyMapping.Add("R_COMMAND", "");
        }

        protected override int RetrieveKeyCode(byte[] Data)
        {
            // Null input, a length other than 65, or a first byte other than 0x00 returns -1, a
            // value that matches no code in KeyActions.
            if (Data == null || Data.Length != 65 || Data[0] != 0x00)
            {
                return -1;  //Don't care package
            }
            // Big-endian packing of bytes 1 to 4. For example, Data[2] = 0x80 with the other three
            // bytes at zero gives 0x00800000, which is F2.
            return Data[1] * 256 * 256 * 256 + Data[2] * 256 * 256 + Data[3] * 256 + Data[4];
        }
    }
}
