/*
 * Describes the 3600 SpeechMike model to the PhilipsKeyUsbHIDDevice base class. It gives a
 * HidDeviceId from vendor 0x091F, product 0x0C1C and model number 3600, a localized Description,
 * and LEDs enabled. The constructor registers eleven single-bit key values in KeyActions. It then
 * sets P_ and R_ default actions for each of those keys in DefaultKeyMapping.
 */
using PeldeFen.UsbHID;
using TorbeVik.Voice.HID.Properties;

namespace TorbeVik.Voice.HID {
  public class SpeechMikeHIDDevicePhilips3600 : PhilipsKeyUsbHIDDevice {

    protected const int UsbVendorId = 0x091F;
    protected const int UsbProductId = 0x0C1C;
    /// <summary>
    /// This value is the only part of the PhilipsHidDeviceId that differs from the other SpeechMike
    /// classes.
    /// </summary>
    protected const int UsbLFH = 3600;

    private HidDeviceId hidId;

    public override string Id {
      get { return "SpeechMike-Philips3600"; }
    }

    public override string Description {
      get { return Resources.SpeechMikeHIDDevicePhilips3600_Description; }
    }

    protected override HidDeviceId HidId {
      get { return this.hidId; }
    }

    public override bool LedsEnabled {
      get { return true; }
    }

    public SpeechMikeHIDDevicePhilips3600(HIDEventHandler Handler)
      : base(Handler) {
      // The field is still null while base(Handler) runs, since the constructor body executes
      // after it.
      this.hidId = new PhilipsHidDeviceId(UsbVendorId, UsbProductId, UsbLFH);
      ResourceManager = Resources.ResourceManager;
      // There is no key at 2 (bit 1) or 256 (bit 8), and the top key is 4096 (bit 12).
      KeyActions.Add(1, "RECORD");
      KeyActions.Add(4, "PLAY");
      KeyActions.Add(8, "FASTFORWARD");
      KeyActions.Add(16, "REWIND");
      KeyActions.Add(32, "NEWLINE_PRIO");
      KeyActions.Add(64, "INSOVR");
      KeyActions.Add(128, "INSTR");
      KeyActions.Add(512, "F1");
      KeyActions.Add(1024, "F2");
      KeyActions.Add(2048, "F3");
      KeyActions.Add(4096, "F4");
      // Only the P_ entries for RECORD, PLAY, FASTFORWARD, REWIND and NEWLINE_PRIO carry an
      // action. Every R_ entry, and every P_ entry from INSOVR on, is an empty string.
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
    }
  }
}
