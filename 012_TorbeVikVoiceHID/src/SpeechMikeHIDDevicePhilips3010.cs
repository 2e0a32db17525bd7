/*
 * Describes the SpeechMike 3010 model to the shared Philips key device base class. It gives the
 * base class a fixed id string, a description from resources and an LED flag that is always true.
 * It also supplies a device id that shares vendor and product values with the 3000 and 3020
 * classes and differs only in its third value. The constructor fills KeyActions with single-bit
 * codes and their action names. It then fills DefaultKeyMapping with a P_ and an R_ entry for each
 * of those names.
 */
using PeldeFen.UsbHID;
using TorbeVik.Voice.HID.Properties;

namespace TorbeVik.Voice.HID
{
	public class SpeechMikeHIDDevicePhilips3010 : PhilipsKeyUsbHIDDevice
	{
		protected const int UsbVendorId = 2321;
		protected const int UsbProductId = 3000;
		/// <summary>
		/// This third value is the only part of the device id that sets this class apart from the
		/// 3000 and 3020 classes.
		/// </summary>
		protected const int UsbLFH = 3010;

		private PeldeFen.UsbHID.HidDeviceId hidId;

		public override string Id
		{
			get { return "SpeechMike-Philips3010"; }
		}

		public override string Description
		{
			get { return Resources.SpeechMikeHIDDevicePhilips3010_Description; }
		}

		protected override PeldeFen.UsbHID.HidDeviceId HidId
		{
			get { return hidId; }
		}

		public override bool LedsEnabled
		{
			get { return true; }
		}

		public SpeechMikeHIDDevicePhilips3010(HIDEventHandler Handler)
			: base(Handler)
		{
			hidId = new PhilipsHidDeviceId(UsbVendorId, UsbProductId, UsbLFH);
			ResourceManager = Resources.ResourceManager;
			// Compared with the 3000 class this adds 0x0002 and 0x0080, and several names carry an
			// _ON_SLIDE suffix, so their mapping keys differ from that class too; 0x0100 stays
			// unused.
			KeyActions.Add(0x0001, "RECORD_ON_SLIDE");
			KeyActions.Add(0x0002, "STOP_ON_SLIDE");
			KeyActions.Add(0x0004, "PLAY_ON_SLIDE");
			KeyActions.Add(0x0008, "FASTFORWARD");
			KeyActions.Add(0x0010, "REWIND_ON_SLIDE");
			KeyActions.Add(0x0020, "NEWLINE_PRIO");
			KeyActions.Add(0x0040, "INSOVR");
			KeyActions.Add(0x0080, "INSTR");
			KeyActions.Add(0x0200, "F1");
			KeyActions.Add(0x0400, "F2");
			KeyActions.Add(0x0800, "F3");
			KeyActions.Add(0x20000, "DOCKING");
			KeyActions.Add(0x40000, "UNDOCKING");

			// Unlike the single toggle in the 3000 class, recording is split across both entries:
			// ND_RecogStart on P_ and ND_RecogStop on R_.
			DefaultKeyMapping.Add("P_RECORD_ON_SLIDE", "ND_RecogStart");
			DefaultKeyMapping.Add("R_RECORD_ON_SLIDE", "ND_RecogStop");
			DefaultKeyMapping.Add("P_STOP_ON_SLIDE", "Media_Stop");
			DefaultKeyMapping.Add("R_STOP_ON_SLIDE", "");
			// Play is paired the same way, Media_Play then Media_Stop, while stop, fast forward
			// and rewind fill only their P_ entry.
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
			DefaultKeyMapping.Add("P_DOCKING", "");
			DefaultKeyMapping.Add("R_DOCKING", "");
			DefaultKeyMapping.Add("P_UNDOCKING", "");
			DefaultKeyMapping.Add("R_UNDOCKING", "");
		}
	}
}
