/*
 * Describes the SpeechMike model 3220 to the PhilipsKeyUsbHIDDevice base, in the same constructor
 * order as its sibling classes. Its key codes come from SpeechMikeKeysPhilips3220. The table mixes
 * a plain RECORD action with _ON_SLIDE names for stop, play, fast forward and rewind. Each
 * DefaultKeyMapping key is one of those action names with a P_ or R_ prefix, so the two tables
 * must use identical spellings.
 */
namespace TorbeVik.Voice.HID
{
    using global::PeldeFen;
    using PeldeFen.UsbHID;

    public class SpeechMikeHIDDevicePhilips3220 : PhilipsKeyUsbHIDDevice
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
        protected const int UsbLFH = 3220;

        #endregion

        /// <summary>
        /// Holds the identity built from the vendor id, the product id and 3220. It is assigned in
        /// the constructor and is null before then.
        /// </summary>
        private HidDeviceId hidId;

        #region Properties

        /// <summary>
        /// Unique device identifier
        /// </summary>
        public override string Id
        {
            // Returns "SpeechMike-Philips3220".
            get { return "SpeechMike-Philips" + UsbLFH; }
        }

        /// <summary>
        /// Device description
        /// </summary>
        public override string Description
        {
            get { return Properties.Resources.SpeechMikeHIDDevicePhilips3220_Description; }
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
        /// SpeechMikeHIDDevicePhilips 3220
        /// </summary>
        public SpeechMikeHIDDevicePhilips3220(HIDEventHandler Handler)
            : base(Handler)
        {
            // The vendor and product ids match the other four classes. The number 3220 is the part
            // that differs.
            hidId = new PeldeFen.UsbHID.PhilipsHidDeviceId(UsbVendorId, UsbProductId, UsbLFH);

            ResourceManager = Properties.Resources.ResourceManager;

            // Codes from SpeechMikeKeysPhilips3220 are cast to long. There are eleven actions.
            // Unlike 3210, fast forward is named FASTFORWARD_ON_SLIDE here.
            KeyActions.Add((long)SpeechMikeKeysPhilips3220.RECORD, "RECORD");
            KeyActions.Add((long)SpeechMikeKeysPhilips3220.STOP, "STOP_ON_SLIDE");
            KeyActions.Add((long)SpeechMikeKeysPhilips3220.PLAY, "PLAY_ON_SLIDE");
            KeyActions.Add((long)SpeechMikeKeysPhilips3220.FAST_FORWARD, "FASTFORWARD_ON_SLIDE");
            KeyActions.Add((long)SpeechMikeKeysPhilips3220.REWIND, "REWIND_ON_SLIDE");
            KeyActions.Add((long)SpeechMikeKeysPhilips3220.TRAIL_PRIORITY, "NEWLINE_PRIO");
            KeyActions.Add((long)SpeechMikeKeysPhilips3220.INS_OVERWRITE, "INSOVR");
            KeyActions.Add((long)SpeechMikeKeysPhilips3220.INS_TEXT, "INSTR");
            KeyActions.Add((long)SpeechMikeKeysPhilips3220.FUNCTION1, "F1");
            KeyActions.Add((long)SpeechMikeKeysPhilips3220.FUNCTION2, "F2");
            KeyActions.Add((long)SpeechMikeKeysPhilips3220.FUNCTION3, "F3");

            // RECORD has a command only on P_: ND_RecogToggle, as in the 3200 table, rather than
            // the start and stop pair used by 3210.
            DefaultKeyMapping.Add("P_RECORD", "ND_RecogToggle");
            DefaultKeyMapping.Add("R_RECORD", "");
            DefaultKeyMapping.Add("P_STOP_ON_SLIDE", "Media_Stop");
            DefaultKeyMapping.Add("R_STOP_ON_SLIDE", "");
            // Play pairs Media_Play on P_ with Media_Stop on R_. It is the only action here with a
            // command in its R_ entry.
            DefaultKeyMapping.Add("P_PLAY_ON_SLIDE", "Media_Play");
            DefaultKeyMapping.Add("R_PLAY_ON_SLIDE", "Media_Stop");
            // The key must read FASTFORWARD_ON_SLIDE to match the action name given in KeyActions
            // for this model.
            DefaultKeyMapping.Add("P_FASTFORWARD_ON_SLIDE", "Media_FastForward");
            DefaultKeyMapping.Add("R_FASTFORWARD_ON_SLIDE", "");
            DefaultKeyMapping.Add("P_REWIND_ON_SLIDE", "Media_Rewind");
            DefaultKeyMapping.Add("R_REWIND_ON_SLIDE", "");
            DefaultKeyMapping.Add("P_NEWLINE_PRIO", "ND_Newline");
            DefaultKeyMapping.Add("R_NEWLINE_PRIO", "");
            // INSOVR, INSTR and F1 to F3 have empty strings on both sides, bringing the table to
            // 22 entries.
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
        }
    }
}
