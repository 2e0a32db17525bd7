/*
 * Describes the SpeechMike model 4010 to the PhilipsKeyUsbHIDDevice base. It uses the same
 * constructor order and the same SpeechMikeKeysPhilips3010 codes as the 3210 class. It adds two
 * actions, F4 and COMMAND, for thirteen in all. DefaultKeyMapping holds a P_ and an R_ entry for
 * each action name, so any action added to KeyActions needs its pair added below with the same
 * spelling.
 */
namespace TorbeVik.Voice.HID
{
    using global::PeldeFen;
    using PeldeFen.UsbHID;

    public class SpeechMikeHIDDevicePhilips4010 : PhilipsKeyUsbHIDDevice
    {
        #region Constants

        /// <summary>
        /// Id du fabricant
        /// </summary>
        protected const int UsbVendorId = 0x0911;

        /// <summary>
        /// Id du produit
        /// </summary>
        protected const int UsbProductId = 0x0c1c;

        /// <summary>
        /// Id du produit
        /// </summary>
        protected const int UsbLFH = 4010;

        #endregion

        /// <summary>
        /// Holds the identity built from the vendor id, the product id and 4010. It is null until
        /// the constructor assigns it.
        /// </summary>
        private HidDeviceId hidId;

        #region Properties

        /// <summary>
        /// Unique device identifier
        /// </summary>
        public override string Id
        {
            // Returns "SpeechMike-Philips4010".
            get { return "SpeechMike-Philips" + UsbLFH; }
        }

        /// <summary>
        /// Device description
        /// </summary>
        public override string Description
        {
            get { return Properties.Resources.SpeechMikeHIDDevicePhilips4010_Description; }
        }

        /// <summary>
        /// Identifiant du périphérique HID
        /// </summary>
        protected override HidDeviceId HidId
        {
            get { return this.hidId; }
        }

        /// <summary>
        /// Définition des État des mais que le logiciel gére
        /// </summary>
        public override bool LedsEnabled
        {
            get { return true; }
        }       
        #endregion

        /// <summary>
        /// SpeechMikeHIDDevicePhilips 4010
        /// </summary>
        public SpeechMikeHIDDevicePhilips4010(HIDEventHandler Handler)
            : base(Handler)
        {
            // The vendor and product ids equal those of the other four classes. 4010 is the
            // distinguishing value.
            hidId = new PeldeFen.UsbHID.PhilipsHidDeviceId(UsbVendorId, UsbProductId, UsbLFH);

            ResourceManager = Properties.Resources.ResourceManager;

            // Codes from SpeechMikeKeysPhilips3010 are cast to long. The first eleven action names
            // match the 3210 table exactly.
            KeyActions.Add((long)SpeechMikeKeysPhilips3010.RECORD, "RECORD_ON_SLIDE");
            KeyActions.Add((long)SpeechMikeKeysPhilips3010.STOP, "STOP_ON_SLIDE");
            KeyActions.Add((long)SpeechMikeKeysPhilips3010.PLAY, "PLAY_ON_SLIDE");
            KeyActions.Add((long)SpeechMikeKeysPhilips3010.FAST_FORWARD, "FASTFORWARD");
            KeyActions.Add((long)SpeechMikeKeysPhilips3010.REWIND, "REWIND_ON_SLIDE");
            KeyActions.Add((long)SpeechMikeKeysPhilips3010.TRAIL_PRIORITY, "NEWLINE_PRIO");
            KeyActions.Add((long)SpeechMikeKeysPhilips3010.INS_OVERWRITE, "INSOVR");
            KeyActions.Add((long)SpeechMikeKeysPhilips3010.INS_TEXT, "INSTR");
            KeyActions.Add((long)SpeechMikeKeysPhilips3010.FUNCTION1, "F1");
            KeyActions.Add((long)SpeechMikeKeysPhilips3010.FUNCTION2, "F2");
            KeyActions.Add((long)SpeechMikeKeysPhilips3010.FUNCTION3, "F3");
            // These two actions are the ones the 3210 table lacks. They need the P_F4, R_F4,
            // P_COMMAND and R_COMMAND entries at the end of the mapping.
            KeyActions.Add((long)SpeechMikeKeysPhilips3010.FUNCTION4, "F4");
            KeyActions.Add((long)SpeechMikeKeysPhilips3010.COMMAND, "COMMAND");

            // Record starts recognition on P_ and stops it on R_, the same as the 3210 defaults.
            DefaultKeyMapping.Add("P_RECORD_ON_SLIDE", "ND_RecogStart");
            DefaultKeyMapping.Add("R_RECORD_ON_SLIDE", "ND_RecogStop");
            DefaultKeyMapping.Add("P_STOP_ON_SLIDE", "Media_Stop");
            DefaultKeyMapping.Add("R_STOP_ON_SLIDE", "");
            // Play sends Media_Play on P_ and Media_Stop on R_.
            DefaultKeyMapping.Add("P_PLAY_ON_SLIDE", "Media_Play");
            DefaultKeyMapping.Add("R_PLAY_ON_SLIDE", "Media_Stop");
            DefaultKeyMapping.Add("P_FASTFORWARD", "Media_FastForward");
            DefaultKeyMapping.Add("R_FASTFORWARD", "");
            DefaultKeyMapping.Add("P_REWIND_ON_SLIDE", "Media_Rewind");
            DefaultKeyMapping.Add("R_REWIND_ON_SLIDE", "");
            DefaultKeyMapping.Add("P_NEWLINE_PRIO", "ND_Newline");
            DefaultKeyMapping.Add("R_NEWLINE_PRIO", "");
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
            // These empty entries complete 26 keys, two for each of the thirteen actions.
            DefaultKeyMapping.Add("P_F4", "");
            DefaultKeyMapping.Add("R_F4", "");
            DefaultKeyMapping.Add("P_COMMAND", "");
            DefaultKeyMapping.Add("R_COMMAND", "");         
        }
    }
}
