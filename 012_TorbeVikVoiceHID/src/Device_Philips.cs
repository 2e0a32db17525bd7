/*
 * Defines four SpeechMike device classes that differ only in data. Each constructor builds a
 * PhilipsHidDeviceId from a vendor constant, a product constant and a per-class third value, and
 * points ResourceManager at this project's resources. It then fills the inherited KeyActions and
 * DefaultKeyMapping tables. KeyActions maps a single-bit code to a key name, and each
 * DefaultKeyMapping key is one of those names prefixed with P_ or R_, so the two tables must be
 * kept in step by hand. How the tables are read is left to PhilipsKeyUsbHIDDevice.
 */
using PeldeFen.UsbHID;

using TorbeVik.Voice.HID.Properties;

namespace TorbeVik.Voice.HID
{
    /// <summary>
    /// Nine keys; RECORD gets an action name only on its P_ entry (ND_RecogToggle), unlike the 5262
    /// and 5272 classes.
    /// </summary>
    public class SpeechMikeHIDDevicePhilips5260 : PhilipsKeyUsbHIDDevice
    {
        #region Properties

        /// <summary>
        /// Vendor and product values are the same in all four classes here; only UsbLFH differs, so
        /// it is the one device value that sets this class apart in the PhilipsHidDeviceId built in
        /// the constructor.
        /// </summary>
        protected const int UsbVendorId = 0x911;
        protected const int UsbProductId = 5274;
        protected const int UsbLFH = 5260;

        /// <summary>
        /// Fixed per-class string; changing it changes the identifier other code sees for this
        /// model.
        /// </summary>
        public override string Id =>
            "SpeechMike-Philips5260";

        /// <summary>
        /// Expression-bodied, so the text is read through the generated resource class on every
        /// access rather than cached here.
        /// </summary>
        public override string Description =>
            Resources.SpeechMikeHIDDevicePhilips5260_Description;

        /// <summary>
        /// Reference-typed and unset until the constructor body runs, so HidId returns null before
        /// that assignment.
        /// </summary>
        private HidDeviceId hidId;

        protected override HidDeviceId HidId =>
            hidId;

        /// <summary>
        /// True for all four SpeechMike classes, while every foot class returns false.
        /// </summary>
        public override bool LedsEnabled => true;

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Handler goes straight to the base constructor; the body then sets the HID id and
        /// resources before filling both tables.
        /// </summary>
        public SpeechMikeHIDDevicePhilips5260(HIDEventHandler Handler) : base(Handler)
        {
            this.hidId = new PhilipsHidDeviceId(UsbVendorId, UsbProductId, UsbLFH);
            // ResourceManager is inherited; here it is set to the resources generated for this
            // project.
            this.ResourceManager = Resources.ResourceManager;

            // Codes are distinct powers of two: 0x1 through 0x80, then 0x2000, leaving 0x100 to
            // 0x1000 unassigned on this model.
            this.KeyActions.Add(0x1, "RECORD");
            // Adding a mapping key already present throws ArgumentException.
            this.KeyActions.Add(0x2, "STOP_ON_SLIDE");
            this.KeyActions.Add(0x4, "PLAY_ON_SLIDE");
            this.KeyActions.Add(0x8, "FASTFORWARD_ON_SLIDE");
            this.KeyActions.Add(0x10, "REWIND_ON_SLIDE");
            this.KeyActions.Add(0x20, "NEWLINE");
            this.KeyActions.Add(0x40, "INSOVR");
            this.KeyActions.Add(0x80, "INSTR_LONG");
            this.KeyActions.Add(0x2000, "COMMAND");

            // Recording button
            this.DefaultKeyMapping.Add("P_RECORD", "ND_RecogToggle");
            // Of the R_ entries in this class, only PLAY_ON_SLIDE and COMMAND have non-empty
            // values; R_RECORD is empty.
            this.DefaultKeyMapping.Add("R_RECORD", "");

            this.DefaultKeyMapping.Add("P_STOP_ON_SLIDE", "Media_Stop");
            this.DefaultKeyMapping.Add("R_STOP_ON_SLIDE", "");

            this.DefaultKeyMapping.Add("P_PLAY_ON_SLIDE", "Media_Play");
            // PLAY_ON_SLIDE maps to different names under the two prefixes: Media_Play for P_ and
            // Media_Stop for R_.
            this.DefaultKeyMapping.Add("R_PLAY_ON_SLIDE", "Media_Stop");

            this.DefaultKeyMapping.Add("P_FASTFORWARD_ON_SLIDE", "Media_FastForward");
            this.DefaultKeyMapping.Add("R_FASTFORWARD_ON_SLIDE", "");

            this.DefaultKeyMapping.Add("P_REWIND_ON_SLIDE", "Media_Rewind");
            this.DefaultKeyMapping.Add("R_REWIND_ON_SLIDE", "");

            this.DefaultKeyMapping.Add("P_NEWLINE", "ND_Newline");
            this.DefaultKeyMapping.Add("R_NEWLINE", "");

            // INSOVR and INSTR_LONG get empty values under both prefixes, so their keys still
            // exist in the mapping.
            this.DefaultKeyMapping.Add("P_INSOVR", "");
            this.DefaultKeyMapping.Add("R_INSOVR", "");

            this.DefaultKeyMapping.Add("P_INSTR_LONG", "");
            this.DefaultKeyMapping.Add("R_INSTR_LONG", "");

            // Command button
            this.DefaultKeyMapping.Add("P_COMMAND", "ND_PlayToggleFrom");
            // Both prefixes name ND_PlayToggleFrom, so a lookup by either P_COMMAND or R_COMMAND
            // yields the same action name.
            this.DefaultKeyMapping.Add("R_COMMAND", "ND_PlayToggleFrom");
        }

        #endregion Constructors
    }

    /// <summary>
    /// Same layout as the 5260 class except that bit 0x1 is RECORD_ON_SLIDE and bit 0x8 is
    /// FASTFORWARD, and recording uses separate names for its two entries.
    /// </summary>
    public class SpeechMikeHIDDevicePhilips5262 : PhilipsKeyUsbHIDDevice
    {
        #region Properties

        protected const int UsbVendorId = 0x911;
        protected const int UsbProductId = 5274;
        protected const int UsbLFH = 5262;

        public override string Id =>
            "SpeechMike-Philips5262";

        public override string Description =>
            Resources.SpeechMikeHIDDevicePhilips5262_Description;

        private HidDeviceId hidId;

        protected override HidDeviceId HidId =>
            hidId;

        public override bool LedsEnabled => true;

        #endregion Properties

        #region Constructors

        public SpeechMikeHIDDevicePhilips5262(HIDEventHandler Handler) : base(Handler)
        {
            this.hidId = new PhilipsHidDeviceId(UsbVendorId, UsbProductId, UsbLFH);
            this.ResourceManager = Resources.ResourceManager;

            // Names set here must match the mapping keys below character for character:
            // P_RECORD_ON_SLIDE here, not P_RECORD.
            this.KeyActions.Add(0x1, "RECORD_ON_SLIDE");
            this.KeyActions.Add(0x2, "STOP_ON_SLIDE");
            this.KeyActions.Add(0x4, "PLAY_ON_SLIDE");
            // No _ON_SLIDE suffix on this model, so the mapping keys are P_FASTFORWARD and
            // R_FASTFORWARD.
            this.KeyActions.Add(0x8, "FASTFORWARD");
            this.KeyActions.Add(0x10, "REWIND_ON_SLIDE");
            this.KeyActions.Add(0x20, "NEWLINE");
            this.KeyActions.Add(0x40, "INSOVR");
            this.KeyActions.Add(0x80, "INSTR_LONG");
            this.KeyActions.Add(0x2000, "COMMAND");

            // Recording button
            this.DefaultKeyMapping.Add("P_RECORD_ON_SLIDE", "ND_RecogStart");
            // Pairs with ND_RecogStart on the P_ entry, where the 5260 class uses one toggle name
            // instead.
            this.DefaultKeyMapping.Add("R_RECORD_ON_SLIDE", "ND_RecogStop");

            this.DefaultKeyMapping.Add("P_STOP_ON_SLIDE", "Media_Stop");
            this.DefaultKeyMapping.Add("R_STOP_ON_SLIDE", "");

            this.DefaultKeyMapping.Add("P_PLAY_ON_SLIDE", "Media_Play");
            this.DefaultKeyMapping.Add("R_PLAY_ON_SLIDE", "Media_Stop");

            this.DefaultKeyMapping.Add("P_FASTFORWARD", "Media_FastForward");
            this.DefaultKeyMapping.Add("R_FASTFORWARD", "");

            this.DefaultKeyMapping.Add("P_REWIND_ON_SLIDE", "Media_Rewind");
            this.DefaultKeyMapping.Add("R_REWIND_ON_SLIDE", "");

            this.DefaultKeyMapping.Add("P_NEWLINE", "ND_Newline");
            this.DefaultKeyMapping.Add("R_NEWLINE", "");

            this.DefaultKeyMapping.Add("P_INSOVR", "");
            this.DefaultKeyMapping.Add("R_INSOVR", "");

            this.DefaultKeyMapping.Add("P_INSTR_LONG", "");
            this.DefaultKeyMapping.Add("R_INSTR_LONG", "");

            // Command button
            this.DefaultKeyMapping.Add("P_COMMAND", "ND_PlayToggleFrom");
            this.DefaultKeyMapping.Add("R_COMMAND", "ND_PlayToggleFrom");
        }

        #endregion Constructors
    }

    /// <summary>
    /// Superset of the 5260 layout: the same nine keys and defaults plus F1 to F4.
    /// </summary>
    public class SpeechMikeHIDDevicePhilips5270 : PhilipsKeyUsbHIDDevice
    {
        #region Properties

        protected const int UsbVendorId = 0x911;
        protected const int UsbProductId = 5274;
        protected const int UsbLFH = 5270;

        public override string Id =>
            "SpeechMike-Philips5270";

        public override string Description =>
            Resources.SpeechMikeHIDDevicePhilips5270_Description;

        private HidDeviceId hidId;

        protected override HidDeviceId HidId =>
            hidId;

        public override bool LedsEnabled => true;

        #endregion Properties

        #region Constructors

        public SpeechMikeHIDDevicePhilips5270(HIDEventHandler Handler) : base(Handler)
        {
            this.hidId = new PhilipsHidDeviceId(UsbVendorId, UsbProductId, UsbLFH);
            this.ResourceManager = Resources.ResourceManager;

            this.KeyActions.Add(0x1, "RECORD");
            this.KeyActions.Add(0x2, "STOP_ON_SLIDE");
            this.KeyActions.Add(0x4, "PLAY_ON_SLIDE");
            this.KeyActions.Add(0x8, "FASTFORWARD_ON_SLIDE");
            this.KeyActions.Add(0x10, "REWIND_ON_SLIDE");
            this.KeyActions.Add(0x20, "NEWLINE");
            this.KeyActions.Add(0x40, "INSOVR");
            this.KeyActions.Add(0x80, "INSTR_LONG");
            // F1 to F4 take 0x200, 0x400, 0x800 and 0x1000, filling the gap between INSTR_LONG
            // (0x80) and COMMAND (0x2000) except for 0x100.
            this.KeyActions.Add(0x200, "F1");
            this.KeyActions.Add(0x400, "F2");
            this.KeyActions.Add(0x800, "F3");
            this.KeyActions.Add(0x1000, "F4");
            this.KeyActions.Add(0x2000, "COMMAND");

            // Recording button
            this.DefaultKeyMapping.Add("P_RECORD", "ND_RecogToggle");
            this.DefaultKeyMapping.Add("R_RECORD", "");

            this.DefaultKeyMapping.Add("P_STOP_ON_SLIDE", "Media_Stop");
            this.DefaultKeyMapping.Add("R_STOP_ON_SLIDE", "");

            this.DefaultKeyMapping.Add("P_PLAY_ON_SLIDE", "Media_Play");
            this.DefaultKeyMapping.Add("R_PLAY_ON_SLIDE", "Media_Stop");

            this.DefaultKeyMapping.Add("P_FASTFORWARD_ON_SLIDE", "Media_FastForward");
            this.DefaultKeyMapping.Add("R_FASTFORWARD_ON_SLIDE", "");

            this.DefaultKeyMapping.Add("P_REWIND_ON_SLIDE", "Media_Rewind");
            this.DefaultKeyMapping.Add("R_REWIND_ON_SLIDE", "");

            this.DefaultKeyMapping.Add("P_NEWLINE", "ND_Newline");
            this.DefaultKeyMapping.Add("R_NEWLINE", "");

            this.DefaultKeyMapping.Add("P_INSOVR", "");
            this.DefaultKeyMapping.Add("R_INSOVR", "");

            this.DefaultKeyMapping.Add("P_INSTR_LONG", "");
            this.DefaultKeyMapping.Add("R_INSTR_LONG", "");

            // F1 to F4 get empty values under both prefixes.
            this.DefaultKeyMapping.Add("P_F1", "");
            this.DefaultKeyMapping.Add("R_F1", "");

            this.DefaultKeyMapping.Add("P_F2", "");
            this.DefaultKeyMapping.Add("R_F2", "");

            this.DefaultKeyMapping.Add("P_F3", "");
            this.DefaultKeyMapping.Add("R_F3", "");

            this.DefaultKeyMapping.Add("P_F4", "");
            this.DefaultKeyMapping.Add("R_F4", "");

            // Command button
            this.DefaultKeyMapping.Add("P_COMMAND", "ND_PlayToggleFrom");
            this.DefaultKeyMapping.Add("R_COMMAND", "ND_PlayToggleFrom");
        }

        #endregion Constructors
    }

    /// <summary>
    /// Same KeyActions and DefaultKeyMapping contents as the 5262 class; only UsbLFH, Id and
    /// Description differ.
    /// </summary>
    public class SpeechMikeHIDDevicePhilips5272 : PhilipsKeyUsbHIDDevice
    {
        #region Properties

        protected const int UsbVendorId = 0x911;
        protected const int UsbProductId = 5274;
        /// <summary>
        /// The only device value that differs from the 5262 class.
        /// </summary>
        protected const int UsbLFH = 5272;

        public override string Id =>
            "SpeechMike-Philips5272";

        public override string Description =>
            Resources.SpeechMikeHIDDevicePhilips5272_Description;

        private HidDeviceId hidId;

        protected override HidDeviceId HidId =>
            hidId;

        public override bool LedsEnabled => true;

        #endregion Properties

        #region Constructors

        public SpeechMikeHIDDevicePhilips5272(HIDEventHandler Handler) : base(Handler)
        {
            this.hidId = new PhilipsHidDeviceId(UsbVendorId, UsbProductId, UsbLFH);
            this.ResourceManager = Resources.ResourceManager;

            // Must stay identical to the 5262 table for the two classes to behave alike apart from
            // their ids.
            this.KeyActions.Add(0x1, "RECORD_ON_SLIDE");
            this.KeyActions.Add(0x2, "STOP_ON_SLIDE");
            this.KeyActions.Add(0x4, "PLAY_ON_SLIDE");
            this.KeyActions.Add(0x8, "FASTFORWARD");
            this.KeyActions.Add(0x10, "REWIND_ON_SLIDE");
            this.KeyActions.Add(0x20, "NEWLINE");
            this.KeyActions.Add(0x40, "INSOVR");
            this.KeyActions.Add(0x80, "INSTR_LONG");
            this.KeyActions.Add(0x2000, "COMMAND");

            // Recording button
            this.DefaultKeyMapping.Add("P_RECORD_ON_SLIDE", "ND_RecogStart");
            this.DefaultKeyMapping.Add("R_RECORD_ON_SLIDE", "ND_RecogStop");

            this.DefaultKeyMapping.Add("P_STOP_ON_SLIDE", "Media_Stop");
            this.DefaultKeyMapping.Add("R_STOP_ON_SLIDE", "");

            this.DefaultKeyMapping.Add("P_PLAY_ON_SLIDE", "Media_Play");
            this.DefaultKeyMapping.Add("R_PLAY_ON_SLIDE", "Media_Stop");

            this.DefaultKeyMapping.Add("P_FASTFORWARD", "Media_FastForward");
            this.DefaultKeyMapping.Add("R_FASTFORWARD", "");

            this.DefaultKeyMapping.Add("P_REWIND_ON_SLIDE", "Media_Rewind");
            this.DefaultKeyMapping.Add("R_REWIND_ON_SLIDE", "");

            this.DefaultKeyMapping.Add("P_NEWLINE", "ND_Newline");
            this.DefaultKeyMapping.Add("R_NEWLINE", "");

            this.DefaultKeyMapping.Add("P_INSOVR", "");
            this.DefaultKeyMapping.Add("R_INSOVR", "");

            this.DefaultKeyMapping.Add("P_INSTR_LONG", "");
            this.DefaultKeyMapping.Add("R_INSTR_LONG", "");

            // Command button
            this.DefaultKeyMapping.Add("P_COMMAND", "ND_PlayToggleFrom");
            this.DefaultKeyMapping.Add("R_COMMAND", "ND_PlayToggleFrom");
        }

        #endregion Constructors
    }
}
