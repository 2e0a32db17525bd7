/*
 * Defines a second dictation device for the same PhilipsKeyUsbHIDDevice base, following the same
 * pattern as the 3610 class. It differs in the third id value and in its key set: it has no 0x2
 * key, adds a 8192 (0x2000) COMMAND key, and uses plain RECORD, PLAY and REWIND names. The
 * constructor fills the bit-to-name and prefixed-name-to-action tables.
 */
using PeldeFen.UsbHID;
using TorbeVik.Voice.HID.Properties;

namespace TorbeVik.Voice.HID
{
	public class SpeechMikeHIDDevicePhilips3700 : PhilipsKeyUsbHIDDevice
	{
		protected const int UsbVendorId = 0x911, UsbProductId = 0xC1C;

		/// <summary>
		/// 0xE74 is 3700 in decimal, matching the third argument to PhilipsHidDeviceId.
		/// </summary>
		protected const int UsbLFH = 0xE74;

		private HidDeviceId hidId;

		public override string Id => "SpeechMike-Philips3700";

		public override string Description => Resources.SpeechMikeHIDDevicePhilips3700_Description;

		protected override HidDeviceId HidId => hidId;

		public override bool LedsEnabled => true;

		public SpeechMikeHIDDevicePhilips3700(HIDEventHandler Handler) : base(Handler)
		{
			// 2321 and 3100 equal the UsbVendorId and UsbProductId constants written in hex.
			hidId = new PhilipsHidDeviceId(2321, 3100, 3700);
			base.ResourceManager = Resources.ResourceManager;
			// Codes are single bits, with 0x2 and 0x100 unused. This gives twelve keys, ending at
			// 8192, the bit after 0x1000.
			base.KeyActions.Add(1, "RECORD");
			base.KeyActions.Add(4, "PLAY");
			base.KeyActions.Add(8, "FASTFORWARD");
			base.KeyActions.Add(0x10, "REWIND");
			base.KeyActions.Add(0x20, "NEWLINE_PRIO");
			base.KeyActions.Add(0x40, "INSOVR");
			base.KeyActions.Add(0x80, "INSTR");
			base.KeyActions.Add(0x200, "F1");
			base.KeyActions.Add(0x400, "F2");
			base.KeyActions.Add(0x800, "F3");
			base.KeyActions.Add(0x1000, "F4");
			base.KeyActions.Add(8192, "COMMAND");
			// Record and play each have an action only under "P_", with a toggle name, and an
			// empty "R_" entry. Here one key drives both start and stop, unlike the 3610 slide
			// pair.
			base.DefaultKeyMapping.Add("P_RECORD", "ND_RecogToggle");
			base.DefaultKeyMapping.Add("R_RECORD", "");
			base.DefaultKeyMapping.Add("P_PLAY", "ND_PlayToggleFrom");
			base.DefaultKeyMapping.Add("R_PLAY", "");
			base.DefaultKeyMapping.Add("P_FASTFORWARD", "Media_FastForward");
			base.DefaultKeyMapping.Add("R_FASTFORWARD", "");
			base.DefaultKeyMapping.Add("P_REWIND", "Media_Rewind");
			base.DefaultKeyMapping.Add("R_REWIND", "");
			base.DefaultKeyMapping.Add("P_NEWLINE_PRIO", "ND_Newline");
			base.DefaultKeyMapping.Add("R_NEWLINE_PRIO", "");
			base.DefaultKeyMapping.Add("P_INSOVR", "");
			base.DefaultKeyMapping.Add("R_INSOVR", "");
			base.DefaultKeyMapping.Add("P_INSTR", "");
			base.DefaultKeyMapping.Add("R_INSTR", "");
			base.DefaultKeyMapping.Add("P_F1", "");
			base.DefaultKeyMapping.Add("R_F1", "");
			base.DefaultKeyMapping.Add("P_F2", "");
			base.DefaultKeyMapping.Add("R_F2", "");
			base.DefaultKeyMapping.Add("P_F3", "");
			base.DefaultKeyMapping.Add("R_F3", "");
			base.DefaultKeyMapping.Add("P_F4", "");
			base.DefaultKeyMapping.Add("R_F4", "");
			// COMMAND is listed with empty strings under both prefixes, like INSOVR, INSTR and the
			// F keys.
			base.DefaultKeyMapping.Add("P_COMMAND", "");
			base.DefaultKeyMapping.Add("R_COMMAND", "");
		}
	}
}
