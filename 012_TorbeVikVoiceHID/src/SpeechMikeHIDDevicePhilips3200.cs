/*
 * Describes one SpeechMike model to the PhilipsKeyUsbHIDDevice base. The constructor builds the
 * HID identity from the vendor id, the product id and the model number 3200, and hands the base
 * this assembly's resource manager. It then fills KeyActions with the model's key codes and
 * DefaultKeyMapping with a default command for each action. The overridden properties only read
 * constants, resources or the stored hidId, so all per-instance state is set in the constructor.
 */
namespace TorbeVik.Voice.HID
{
    using global::PeldeFen;
    using PeldeFen.UsbHID;

    public class SpeechMikeHIDDevicePhilips3200 : PhilipsKeyUsbHIDDevice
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
        protected const int UsbLFH = 3200;

        #endregion

        /// <summary>
        /// Set in the constructor body and returned by HidId. It is still null while base(Handler)
        /// runs.
        /// </summary>
        private HidDeviceId hidId;

        #region Properties

        /// <summary>
        /// Unique device identifier
        /// </summary>
        public override string Id
        {
            // Appends the model number to a fixed prefix, giving "SpeechMike-Philips3200". The
            // other SpeechMike classes here build their ids the same way with their own numbers,
            // so each id is distinct.
            get { return "SpeechMike-Philips" + UsbLFH; }
        }

        /// <summary>
        /// Device description
        /// </summary>
        public override string Description
        {
            get { return Properties.Resources.SpeechMikeHIDDevicePhilips3200_Description; }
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
        /// SpeechMikeHIDDevicePhilips 3200
        /// </summary>
        public SpeechMikeHIDDevicePhilips3200(HIDEventHandler Handler)
            : base(Handler)
        {
            // UsbVendorId and UsbProductId have the same values in all five SpeechMike classes
            // here. The third argument, 3200, is the value that differs between them.
            hidId = new PeldeFen.UsbHID.PhilipsHidDeviceId(UsbVendorId, UsbProductId, UsbLFH);

            ResourceManager = Properties.Resources.ResourceManager;

            // Key codes come from SpeechMikeKeysPhilips3200, cast to long. The action name on the
            // right, not the enum member, is what DefaultKeyMapping uses. For example,
            // FAST_FORWARD becomes FASTFORWARD and TRAIL_PRIORITY becomes NEWLINE_PRIO.
            KeyActions.Add((long)SpeechMikeKeysPhilips3200.RECORD, "RECORD");
            KeyActions.Add((long)SpeechMikeKeysPhilips3200.PLAY, "PLAY");
            KeyActions.Add((long)SpeechMikeKeysPhilips3200.FAST_FORWARD, "FASTFORWARD");
            KeyActions.Add((long)SpeechMikeKeysPhilips3200.REWIND, "REWIND");
            KeyActions.Add((long)SpeechMikeKeysPhilips3200.TRAIL_PRIORITY, "NEWLINE_PRIO");
            KeyActions.Add((long)SpeechMikeKeysPhilips3200.INS_OVERWRITE, "INSOVR");
            KeyActions.Add((long)SpeechMikeKeysPhilips3200.INS_TEXT, "INSTR");
            KeyActions.Add((long)SpeechMikeKeysPhilips3200.FUNCTION1, "F1");
            KeyActions.Add((long)SpeechMikeKeysPhilips3200.FUNCTION2, "F2");
            KeyActions.Add((long)SpeechMikeKeysPhilips3200.FUNCTION3, "F3");

            // Each of the ten actions gets a P_ and an R_ entry, twenty in all. Only the P_
            // entries of RECORD, PLAY, FASTFORWARD, REWIND and NEWLINE_PRIO name a command. Every
            // other value is an empty string.
            DefaultKeyMapping.Add("P_RECORD", "ND_RecogToggle");
            DefaultKeyMapping.Add("R_RECORD", "");
            DefaultKeyMapping.Add("P_PLAY", "ND_PlayToggleFrom");
            DefaultKeyMapping.Add("R_PLAY", "");
            DefaultKeyMapping.Add("P_FASTFORWARD", "Media_FastForward");
            DefaultKeyMapping.Add("R_FASTFORWARD", "");
            DefaultKeyMapping.Add("P_REWIND", "Media_Rewind");
            DefaultKeyMapping.Add("R_REWIND", "");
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
        }
    }
}
