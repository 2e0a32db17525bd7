/*
 * Describes the SpeechMike 4000 model to the shared Philips key device base class. It gives the
 * base class a fixed id string, a description from resources, an LED flag that is always true and
 * its own device id. The constructor maps single-bit key codes to action names in KeyActions. It
 * then adds a P_ and an R_ entry for each name to DefaultKeyMapping. This model has no docking
 * codes and has two codes that the 3000-series classes lack.
 */
using PeldeFen.UsbHID;
using TorbeVik.Voice.HID.Properties;

namespace TorbeVik.Voice.HID
{
	public class SpeechMikeHIDDevicePhilips4000 : PhilipsKeyUsbHIDDevice
	{
		protected const int UsbVendorId = 2321;
		/// <summary>
		/// The only class here with product id 3100; the other models use 3000 or 5274.
		/// </summary>
		protected const int UsbProductId = 3100;
		protected const int UsbLFH = 4000;

		private PeldeFen.UsbHID.HidDeviceId hidId;

		public override string Id
		{
			get { return "SpeechMike-Philips4000"; }
		}

		public override string Description
		{
			get { return Resources.SpeechMikeHIDDevicePhilips4000_Description; }
		}

		protected override PeldeFen.UsbHID.HidDeviceId HidId
		{
			get { return hidId; }
		}

		public override bool LedsEnabled
		{
			get { return true; }
		}

		public SpeechMikeHIDDevicePhilips4000(HIDEventHandler Handler)
			: base(Handler)
		{
			hidId = new PhilipsHidDeviceId(UsbVendorId, UsbProductId, UsbLFH);
			ResourceManager = Resources.ResourceManager;
			// Adds F4 at 0x1000 and COMMAND at 0x2000, drops the docking bits, and leaves 0x0002
			// and 0x0100 unused.
			KeyActions.Add(0x0001, "RECORD");
			KeyActions.Add(0x0004, "PLAY");
			KeyActions.Add(0x0008, "FASTFORWARD");
			KeyActions.Add(0x0010, "REWIND");
			KeyActions.Add(0x0020, "NEWLINE_PRIO");
			KeyActions.Add(0x0040, "INSOVR");
			KeyActions.Add(0x0080, "INSTR");
			KeyActions.Add(0x0200, "F1");
			KeyActions.Add(0x0400, "F2");
			KeyActions.Add(0x0800, "F3");
			KeyActions.Add(0x1000, "F4");
			KeyActions.Add(0x2000, "COMMAND");

			// The record, play, fast forward, rewind and newline bindings match the 3000 class,
			// each set only on its P_ entry.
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
			DefaultKeyMapping.Add("P_F4", "");
			DefaultKeyMapping.Add("R_F4", "");
			// COMMAND has both entries, but neither names a command.
			DefaultKeyMapping.Add("P_COMMAND", "");
			DefaultKeyMapping.Add("R_COMMAND", "");
		}
	}
}
