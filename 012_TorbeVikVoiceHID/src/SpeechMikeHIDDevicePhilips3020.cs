/*
 * Describes the SpeechMike 3020 model to the shared Philips key device base class. It gives the
 * base class a fixed id string, a description from resources and an LED flag that is always true.
 * It also supplies a device id that matches the 3000 and 3010 classes except for its third value.
 * The constructor registers single-bit key codes under action names in KeyActions.
 * DefaultKeyMapping then receives a P_ and an R_ entry for every one of those names.
 */
using PeldeFen.UsbHID;
using TorbeVik.Voice.HID.Properties;

namespace TorbeVik.Voice.HID
{
	public class SpeechMikeHIDDevicePhilips3020 : PhilipsKeyUsbHIDDevice
	{
		protected const int UsbVendorId = 2321;
		protected const int UsbProductId = 3000;
		/// <summary>
		/// Only this value separates the device id from those built by the 3000 and 3010 classes.
		/// </summary>
		protected const int UsbLFH = 3020;

		private PeldeFen.UsbHID.HidDeviceId hidId;

		public override string Id
		{
			get { return "SpeechMike-Philips3020"; }
		}

		public override string Description
		{
			get { return Resources.SpeechMikeHIDDevicePhilips3020_Description; }
		}

		protected override PeldeFen.UsbHID.HidDeviceId HidId
		{
			get { return hidId; }
		}

		public override bool LedsEnabled
		{
			get { return true; }
		}

		public SpeechMikeHIDDevicePhilips3020(HIDEventHandler Handler)
			: base(Handler)
		{
			hidId = new PhilipsHidDeviceId(UsbVendorId, UsbProductId, UsbLFH);
			ResourceManager = Resources.ResourceManager;
			// The code set matches the 3010 class, but the names mix both other layouts. RECORD
			// has no slide suffix, as in the 3000 class, while stop, play, fast forward and rewind
			// all carry _ON_SLIDE. Fast forward's name, and so its mapping keys, therefore differs
			// from the 3010 class.
			KeyActions.Add(0x0001, "RECORD");
			KeyActions.Add(0x0002, "STOP_ON_SLIDE");
			KeyActions.Add(0x0004, "PLAY_ON_SLIDE");
			KeyActions.Add(0x0008, "FASTFORWARD_ON_SLIDE");
			KeyActions.Add(0x0010, "REWIND_ON_SLIDE");
			KeyActions.Add(0x0020, "NEWLINE_PRIO");
			KeyActions.Add(0x0040, "INSOVR");
			KeyActions.Add(0x0080, "INSTR");
			KeyActions.Add(0x0200, "F1");
			KeyActions.Add(0x0400, "F2");
			KeyActions.Add(0x0800, "F3");
			KeyActions.Add(0x20000, "DOCKING");
			KeyActions.Add(0x40000, "UNDOCKING");

			// Record keeps the 3000 class's binding, a toggle on P_ with R_ empty, not the 3010
			// start and stop pair.
			DefaultKeyMapping.Add("P_RECORD", "ND_RecogToggle");
			DefaultKeyMapping.Add("R_RECORD", "");
			DefaultKeyMapping.Add("P_STOP_ON_SLIDE", "Media_Stop");
			DefaultKeyMapping.Add("R_STOP_ON_SLIDE", "");
			// Play binds both entries, Media_Play on P_ and Media_Stop on R_, as in the 3010
			// class.
			DefaultKeyMapping.Add("P_PLAY_ON_SLIDE", "Media_Play");
			DefaultKeyMapping.Add("R_PLAY_ON_SLIDE", "Media_Stop");
			DefaultKeyMapping.Add("P_FASTFORWARD_ON_SLIDE", "Media_FastForward");
			DefaultKeyMapping.Add("R_FASTFORWARD_ON_SLIDE", "");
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
			DefaultKeyMapping.Add("P_DOCKING", "");
			DefaultKeyMapping.Add("R_DOCKING", "");
			DefaultKeyMapping.Add("P_UNDOCKING", "");
			DefaultKeyMapping.Add("R_UNDOCKING", "");
		}
	}
}
