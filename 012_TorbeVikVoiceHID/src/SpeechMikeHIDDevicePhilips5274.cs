/*
 * Describes the SpeechMike 5274 model to the shared Philips key device base class. It gives the
 * base class a fixed id string, a description from resources, an LED flag that is always true and
 * a device id. The constructor registers the smallest key set of the five classes in KeyActions.
 * It then adds a P_ and an R_ entry for each key name to DefaultKeyMapping.
 */
using PeldeFen.UsbHID;
using TorbeVik.Voice.HID.Properties;

namespace TorbeVik.Voice.HID
{
	public class SpeechMikeHIDDevicePhilips5274 : PhilipsKeyUsbHIDDevice
	{
		protected const int UsbVendorId = 2321;
		protected const int UsbProductId = 5274;
		/// <summary>
		/// Product id and third value are equal here, as in the 3000 class.
		/// </summary>
		protected const int UsbLFH = 5274;

		private PeldeFen.UsbHID.HidDeviceId hidId;

		public override string Id
		{
			get { return "SpeechMike-Philips5274"; }
		}

		public override string Description
		{
			get { return Resources.SpeechMikeHIDDevicePhilips5274_Description; }
		}

		protected override PeldeFen.UsbHID.HidDeviceId HidId
		{
			get { return hidId; }
		}

		public override bool LedsEnabled
		{
			get { return true; }
		}

		public SpeechMikeHIDDevicePhilips5274(HIDEventHandler Handler)
			: base(Handler)
		{
			hidId = new PhilipsHidDeviceId(UsbVendorId, UsbProductId, UsbLFH);
			ResourceManager = Resources.ResourceManager;
			// Seven actions with no F keys, no docking codes and no 0x0080; the newline key is
			// named NEWLINE, not NEWLINE_PRIO, so its mapping keys differ from the other classes.
			KeyActions.Add(0x0001, "RECORD");
			KeyActions.Add(0x0004, "PLAY");
			KeyActions.Add(0x0008, "FASTFORWARD");
			KeyActions.Add(0x0010, "REWIND");
			KeyActions.Add(0x0020, "NEWLINE");
			KeyActions.Add(0x0040, "INSOVR");
			KeyActions.Add(0x2000, "COMMAND");

			DefaultKeyMapping.Add("P_RECORD", "ND_RecogToggle");
			DefaultKeyMapping.Add("R_RECORD", "");
			DefaultKeyMapping.Add("P_PLAY", "ND_PlayToggleFrom");
			DefaultKeyMapping.Add("R_PLAY", "");
			DefaultKeyMapping.Add("P_FASTFORWARD", "Media_FastForward");
			DefaultKeyMapping.Add("R_FASTFORWARD", "");
			DefaultKeyMapping.Add("P_REWIND", "Media_Rewind");
			DefaultKeyMapping.Add("R_REWIND", "");
			DefaultKeyMapping.Add("P_NEWLINE", "ND_Newline");
			DefaultKeyMapping.Add("R_NEWLINE", "");
			DefaultKeyMapping.Add("P_INSOVR", "");
			DefaultKeyMapping.Add("R_INSOVR", "");
			// The only key in these classes whose P_ and R_ entries both name the same command.
			DefaultKeyMapping.Add("P_COMMAND", "ND_PlayToggleFrom");
			DefaultKeyMapping.Add("R_COMMAND", "ND_PlayToggleFrom");
		}
	}
}
