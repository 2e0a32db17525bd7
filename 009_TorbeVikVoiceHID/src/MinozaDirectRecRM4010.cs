using PeldeFen.UsbHID;
using MMSystem;

namespace TorbeVik.Voice.HID
{
    public class MinozaDirectRecRM4010 : Win32KeyUsbHIDDevice
    {
        /// <summary>
        /// Minoza DirectRec RM-4010's usb vendor id.
        /// </summary>
        protected const int UsbVendorId = 1972;

        /// <summary>
        /// Minoza DirectRec RM-4010's usb product id.
        /// </summary>
        protected const int UsbProductId = 663;

        /// <summary>
        /// Embeded minoza device's unique identifier.
        /// </summary>
        private HidDeviceId hidId;

        #region Properties

        /// <summary>
        /// Check if the current device support leds state changes.
        /// </summary>
        public override bool LedsEnabled { get { return true; } }

        /// <summary>
        /// device identifier
        /// </summary>
        public override string Id { get { return "MinozaDirectRecRM4010"; } }

        /// <summary>
        /// Class description
        /// </summary>
        public override string Description { get { return Properties.Resources.MinozaDirectRecRM4010_Description; } }

        #endregion

        #region UsbHidDevice Impl

        /// <summary>
        /// Override base class HidId to reference Minoza HID Device.
        /// </summary>
        protected override PeldeFen.UsbHID.HidDeviceId HidId { get { return hidId; } }

        #endregion

        /// <summary>
        /// RM-4010 HID descriptor constructor.
        /// Initialize the UsbHidDevice internals and parameters.
        /// </summary>
        /// <param name="Handler">General HID inputs events handler</param>
        public MinozaDirectRecRM4010(HIDEventHandler Handler)
            : base(Handler)
        {
            // Initialize HidId with minoza key vendor and product identifier
            hidId = new HidDeviceId(MinozaDirectRecRM4010.UsbVendorId, MinozaDirectRecRM4010.UsbProductId);

            // We use the resources collections to store texts.
            ResourceManager = Properties.Resources.ResourceManager;

            // Each key code is one bit of the value built by RetrieveKeyCode. STOP comes from
            // Data[1] = 0x01 and F4 from Data[3] = 0x40, so codes must follow that byte order.
            KeyActions.Add(0x10000000, "RECORD");
            KeyActions.Add(0x01000000, "STOP");
            KeyActions.Add(0x02000000, "PLAY");
            KeyActions.Add(0x08000000, "FASTFORWARD");
            KeyActions.Add(0x04000000, "REWIND");
            KeyActions.Add(0x00080000, "REWIND_ON_SLIDE");
            KeyActions.Add(0x00040000, "NEWLINE");
            KeyActions.Add(0x00000001, "INSOVR");
            KeyActions.Add(0x00400000, "F1");
            KeyActions.Add(0x00800000, "F2");
            KeyActions.Add(0x00000800, "F3");
            KeyActions.Add(0x00004000, "F4");
            KeyActions.Add(0x00008000, "COMMAND");

            // And we store a default key mappings used to reset device's key mappings.
            DefaultKeyMapping.Add("P_RECORD", "ND_RecogToggle");
            // RECORD and PLAY toggle on their P_ entry and have no R_ command. The RM-4110 instead
            // starts on P_ and stops on R_. These defaults match the RM-4015.
            DefaultKeyMapping.Add("R_RECORD", "");
            DefaultKeyMapping.Add("P_STOP", "Media_Stop");
            DefaultKeyMapping.Add("R_STOP", "");
            DefaultKeyMapping.Add("P_PLAY", "ND_PlayToggleFrom");
            DefaultKeyMapping.Add("R_PLAY", "");
            DefaultKeyMapping.Add("P_FASTFORWARD", "Media_FastForward");
            DefaultKeyMapping.Add("R_FASTFORWARD", "");
            DefaultKeyMapping.Add("P_REWIND_ON_SLIDE", "Media_Rewind");
            DefaultKeyMapping.Add("R_REWIND_ON_SLIDE", "");
            DefaultKeyMapping.Add("P_REWIND", "Media_Rewind");
            DefaultKeyMapping.Add("R_REWIND", "");

            DefaultKeyMapping.Add("P_NEWLINE", "");
            DefaultKeyMapping.Add("R_NEWLINE", "");
            DefaultKeyMapping.Add("P_INSOVR", "");
            DefaultKeyMapping.Add("R_INSOVR", "");
            DefaultKeyMapping.Add("P_INSTR", "");
            DefaultKeyMapping.Add("R_INSTR", "");
            DefaultKeyMapping.Add("P_F1", "");
            DefaultKeyMapping.Add("R_F1", "");
            DefaultKeyMapping.Add("P_F2", "");
            DefaultKeyMapping.Add("R_F2", "");
            DefaultKeyMapping.Add("P_F3", "");
            DefaultKeyMapping.Add("R_F3", "");
            DefaultKeyMapping.Add("P_F4", "");
            DefaultKeyMapping.Add("R_F4", "");
            DefaultKeyMapping.Add("P_COMMAND", "");
            DefaultKeyMapping.Add("R_COMMAND", "");

        }

        #region KeyUsbHIDDevice impl

        /// <summary>
        /// Check HID_Exchange to verify report format - for rm-4010
        /// </summary>
        /// <param name="Data"></param>
        /// <returns></returns>
        protected override int RetrieveKeyCode(byte[] Data)
        {
            // Usb data must not be null.
            if (Data == null || Data.Length != 65
                || Data[0] != 0) { return -1; }

            // Bytes 1 to 4 are read as one big-endian value. For example, a report starting {0,
            // 0x02, 0x00, 0x00, 0x00} gives 0x02000000, which is PLAY. A report that is null, is
            // not 65 bytes long, or does not start with 0 yields -1 instead.
            return Data[1] * 256 * 256 * 256 +
                    Data[2] * 256 * 256 +
                    Data[3] * 256 +
                    Data[4];
        }

        #endregion

        /// <summary>
        /// Start RecordState
        /// </summary>
        public override void OnStartRecord()
        {
            // allume la led bleu
            UsbCtrl.SetLed(1, PeldeFen.UsbHID.LedColor.None, PeldeFen.UsbHID.LedState.On);
        }

        /// <summary>
        /// Stop RecordState
        /// </summary>
        public override void OnStopRecord()
        {
            // eteint la led bleu
            UsbCtrl.SetLed(1, PeldeFen.UsbHID.LedColor.None, PeldeFen.UsbHID.LedState.Off);
        }
    }
}
