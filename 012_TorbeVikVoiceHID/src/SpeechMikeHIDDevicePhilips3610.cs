/*
 * Describes one USB HID dictation device to the PhilipsKeyUsbHIDDevice base, which receives the
 * event handler first. The class supplies an Id, a localized Description, the id triple returned
 * by HidId, LEDs switched on, and two tables filled in the constructor. KeyActions maps single-bit
 * codes to key names. DefaultKeyMapping maps each of those names, with a "P_" and with an "R_"
 * prefix, to an action name. Nothing is changed after construction.
 */
using PeldeFen.UsbHID;
using TorbeVik.Voice.HID.Properties;

namespace TorbeVik.Voice.HID
{
	public class SpeechMikeHIDDevicePhilips3610 : PhilipsKeyUsbHIDDevice
	{
		/// <summary>
		/// In decimal these are 2321 and 3100, the first two values passed to PhilipsHidDeviceId in
		/// the constructor.
		/// </summary>
		protected const int UsbVendorId = 0x911, UsbProductId = 0xC1C;

		/// <summary>
		/// 0xE1A is 3610 in decimal, the third value passed to PhilipsHidDeviceId.
		/// </summary>
		protected const int UsbLFH = 0xE1A;

		private HidDeviceId hidId;

		public override string Id => "SpeechMike-Philips3610";

		public override string Description => Resources.SpeechMikeHIDDevicePhilips3610_Description;

		/// <summary>
		/// Returns the id built in the constructor; it stays null only until the constructor body
		/// runs.
		/// </summary>
		protected override HidDeviceId HidId => hidId;

		public override bool LedsEnabled => true;

		public SpeechMikeHIDDevicePhilips3610(HIDEventHandler Handler) : base(Handler)
		{
			hidId = new PhilipsHidDeviceId(2321, 3100, 3610);
			// Points the base at this assembly's resource table, the same one Description reads
			// from.
			base.ResourceManager = Resources.ResourceManager;
			// Each code is a distinct single bit (1, 2, 4 … 0x1000). Bit 0x100 is left without a
			// name, so this model defines twelve keys.
			base.KeyActions.Add(1, "RECORD_ON_SLIDE");
			base.KeyActions.Add(2, "STOP_ON_SLIDE");
			base.KeyActions.Add(4, "PLAY_ON_SLIDE");
			base.KeyActions.Add(8, "FASTFORWARD");
			base.KeyActions.Add(0x10, "REWIND_ON_SLIDE");
			base.KeyActions.Add(0x20, "NEWLINE_PRIO");
			base.KeyActions.Add(0x40, "INSOVR");
			base.KeyActions.Add(0x80, "INSTR");
			base.KeyActions.Add(0x200, "F1");
			base.KeyActions.Add(0x400, "F2");
			base.KeyActions.Add(0x800, "F3");
			base.KeyActions.Add(0x1000, "F4");
			// Every key name above gets both a "P_" and an "R_" entry. In this model the record
			// and play keys have actions under both prefixes, for example record starts under "P_"
			// and stops under "R_".
			base.DefaultKeyMapping.Add("P_RECORD_ON_SLIDE", "ND_RecogStart");
			base.DefaultKeyMapping.Add("R_RECORD_ON_SLIDE", "ND_RecogStop");
			base.DefaultKeyMapping.Add("P_STOP_ON_SLIDE", "Media_Stop");
			base.DefaultKeyMapping.Add("R_STOP_ON_SLIDE", "");
			base.DefaultKeyMapping.Add("P_PLAY_ON_SLIDE", "Media_Play");
			base.DefaultKeyMapping.Add("R_PLAY_ON_SLIDE", "Media_Stop");
			base.DefaultKeyMapping.Add("P_FASTFORWARD", "Media_FastForward");
			base.DefaultKeyMapping.Add("R_FASTFORWARD", "");
			base.DefaultKeyMapping.Add("P_REWIND_ON_SLIDE", "Media_Rewind");
			base.DefaultKeyMapping.Add("R_REWIND_ON_SLIDE", "");
			base.DefaultKeyMapping.Add("P_NEWLINE_PRIO", "ND_Newline");
			base.DefaultKeyMapping.Add("R_NEWLINE_PRIO", "");
			// The keys from INSOVR onward are listed with empty strings under both prefixes.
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
		}
	}
}
