/*
 * Describes one SpeechMike model to the shared Philips key device base class. It gives the base
 * class a fixed id string, a description from resources, the device id passed to the HID layer and
 * an LED flag that is always true. The constructor fills two base tables: KeyActions ties
 * single-bit codes to action names, and DefaultKeyMapping gives every one of those names a P_
 * entry and an R_ entry, each holding a command name or an empty string.
 */
using PeldeFen.UsbHID;
using TorbeVik.Voice.HID.Properties;

namespace TorbeVik.Voice.HID
{
	public class SpeechMikeHIDDevicePhilips3000 : PhilipsKeyUsbHIDDevice
	{
		protected const int UsbVendorId = 2321;
		protected const int UsbProductId = 3000;
		/// <summary>
		/// Third value of the device id; here it equals the product id, while the 3010 and 3020
		/// classes keep product id 3000 and differ from this class only in this value.
		/// </summary>
		protected const int UsbLFH = 3000;

		private PeldeFen.UsbHID.HidDeviceId hidId;

		public override string Id
		{
			get { return "SpeechMike-Philips3000"; }
		}

		public override string Description
		{
			get { return Resources.SpeechMikeHIDDevicePhilips3000_Description; }
		}

		protected override PeldeFen.UsbHID.HidDeviceId HidId
		{
			get { return hidId; }
		}

		public override bool LedsEnabled
		{
			get { return true; }
		}

		public SpeechMikeHIDDevicePhilips3000(HIDEventHandler Handler)
			: base(Handler)
		{
			// HidId returns this field, which stays null until this line runs after the base
			// constructor.
			hidId = new PhilipsHidDeviceId(UsbVendorId, UsbProductId, UsbLFH);
			ResourceManager = Resources.ResourceManager;
			// Each code is a distinct power of two, so no two actions share a bit; 0x0002, 0x0080
			// and 0x0100 are not used on this model.
			KeyActions.Add(0x0001, "RECORD");
			KeyActions.Add(0x0004, "PLAY");
			KeyActions.Add(0x0008, "FASTFORWARD");
			KeyActions.Add(0x0010, "REWIND");
			KeyActions.Add(0x0020, "NEWLINE_PRIO");
			KeyActions.Add(0x0040, "INSOVR");
			KeyActions.Add(0x0200, "F1");
			KeyActions.Add(0x0400, "F2");
			KeyActions.Add(0x0800, "F3");
			KeyActions.Add(0x20000, "DOCKING");
			KeyActions.Add(0x40000, "UNDOCKING");

			// RECORD and PLAY get a command only on their P_ entry.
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
