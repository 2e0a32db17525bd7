/*
 * Describes the SpeechMike model 3210 to the PhilipsKeyUsbHIDDevice base, in the same constructor
 * order as the 3200 class. Its key codes are taken from the SpeechMikeKeysPhilips3010 enumeration,
 * and five actions use _ON_SLIDE names, which their DefaultKeyMapping keys must match. Unlike the
 * 3200 table, some R_ entries carry a command of their own. For example, record starts recognition
 * on P_ and stops it on R_.
 */
namespace TorbeVik.Voice.HID
{
    using global::PeldeFen;
    using PeldeFen.UsbHID;

    public class SpeechMikeHIDDevicePhilips3210 : PhilipsKeyUsbHIDDevice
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
        protected const int UsbLFH = 3210;

        #endregion

        /// <summary>
        /// Holds the identity built from the vendor id, the product id and 3210. It is null until
        /// the constructor body assigns it.
        /// </summary>
        private HidDeviceId hidId;

        #region Properties

        /// <summary>
        /// Unique device identifier
        /// </summary>
        public override string Id
        {
            // Returns "SpeechMike-Philips3210".
            get { return "SpeechMike-Philips" + UsbLFH; }
        }

        /// <summary>
        /// Device description
        /// </summary>
        public override string Description
        {
            get { return Properties.Resources.SpeechMikeHIDDevicePhilips3210_Description; }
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
        /// SpeechMikeHIDDevicePhilips 3210
        /// </summary>
        public SpeechMikeHIDDevicePhilips3210(HIDEventHandler Handler)
            : base(Handler)
        {
            // Only the model number 3210 separates this identity from the other four classes,
            // whose vendor and product ids are the same.
            hidId = new PeldeFen.UsbHID.PhilipsHidDeviceId(UsbVendorId, UsbProductId, UsbLFH);

            ResourceManager = Properties.Resources.ResourceManager;

            // Codes from SpeechMikeKeysPhilips3010 are cast to long. There are eleven actions,
            // including a STOP that the 3200 table lacks.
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

            // RECORD_ON_SLIDE maps to two commands: ND_RecogStart on P_ and ND_RecogStop on R_.
            DefaultKeyMapping.Add("P_RECORD_ON_SLIDE", "ND_RecogStart");
            DefaultKeyMapping.Add("R_RECORD_ON_SLIDE", "ND_RecogStop");
            DefaultKeyMapping.Add("P_STOP_ON_SLIDE", "Media_Stop");
            DefaultKeyMapping.Add("R_STOP_ON_SLIDE", "");
            // PLAY_ON_SLIDE likewise pairs Media_Play on P_ with Media_Stop on R_. Fast forward
            // keeps the plain FASTFORWARD name, matching its KeyActions entry.
            DefaultKeyMapping.Add("P_PLAY_ON_SLIDE", "Media_Play");
            DefaultKeyMapping.Add("R_PLAY_ON_SLIDE", "Media_Stop");
            DefaultKeyMapping.Add("P_FASTFORWARD", "Media_FastForward");
            DefaultKeyMapping.Add("R_FASTFORWARD", "");
            DefaultKeyMapping.Add("P_REWIND_ON_SLIDE", "Media_Rewind");
            DefaultKeyMapping.Add("R_REWIND_ON_SLIDE", "");
            DefaultKeyMapping.Add("P_NEWLINE_PRIO", "ND_Newline");
            DefaultKeyMapping.Add("R_NEWLINE_PRIO", "");
            // The remaining five actions have empty strings on both sides, completing 22 entries
            // for the 11 actions.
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
