/*
 * Defines a third dictation device for the PhilipsKeyUsbHIDDevice base. Its key codes, key names
 * and default mappings are entry-for-entry the same as the 3700 class. It differs only in Id,
 * Description and the third id value. The constructor builds the id and fills the tables.
 */
using PeldeFen.UsbHID;
using TorbeVik.Voice.HID.Properties;

namespace TorbeVik.Voice.HID
{
	public class SpeechOneHIDDevicePhilips6500 : PhilipsKeyUsbHIDDevice
	{
		protected const int UsbVendorId = 0x911, UsbProductId = 0xC1C;

		/// <summary>
		/// 0x1771 is 6001 in decimal, which is the third id value used below, not 6500.
		/// </summary>
		protected const int UsbLFH = 0x1771;

		private HidDeviceId hidId;

		public override string Id => "SpeechOne-Philips6500";

		public override string Description => Resources.SpeechOneHIDDevicePhilips6500_Description;

		protected override HidDeviceId HidId => hidId;

		public override bool LedsEnabled => true;

		public SpeechOneHIDDevicePhilips6500(HIDEventHandler Handler) : base(Handler)
		{
			// 2321 and 3100 are 0x911 and 0xC1C, the vendor and product constants above.
			hidId = new PhilipsHidDeviceId(2321, 3100, 6001);
			base.ResourceManager = Resources.ResourceManager;
			// The table has twelve single-bit codes from 1 to 8192, skipping 0x2 and 0x100.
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
			// Each of the twelve names appears with both the "P_" and the "R_" prefix, giving 24
			// entries. Only record, play, fast forward, rewind and newline carry a non-empty
			// action, all under "P_".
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
			base.DefaultKeyMapping.Add("P_COMMAND", "");
			base.DefaultKeyMapping.Add("R_COMMAND", "");
		}
	}
}
