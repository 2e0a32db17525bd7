/*
 * Describes the 3510 SpeechMike model to the PhilipsKeyUsbHIDDevice base class. Its HidDeviceId is
 * built from vendor 0x091F, product 0x0C1C and model number 3510, and it reports a localized
 * Description and LEDs enabled. The constructor registers thirteen single-bit key values in
 * KeyActions. It then gives each key name one P_ entry and one R_ entry in DefaultKeyMapping. An
 * empty action string leaves that entry unbound.
 */
using PeldeFen.UsbHID;
using TorbeVik.Voice.HID.Properties;

namespace TorbeVik.Voice.HID {
  public class SpeechMikeHIDDevicePhilips3510 : PhilipsKeyUsbHIDDevice {

    protected const int UsbVendorId = 0x091F;
    protected const int UsbProductId = 0x0C1C;
    /// <summary>
    /// The vendor and product ids match every other SpeechMike class shown, so this value is what
    /// distinguishes the model's device id.
    /// </summary>
    protected const int UsbLFH = 3510;

    private HidDeviceId hidId;

    public override string Id {
      get { return "SpeechMike-Philips3510"; }
    }

    public override string Description {
      get { return Resources.SpeechMikeHIDDevicePhilips3510_Description; }
    }

    protected override HidDeviceId HidId {
      get { return this.hidId; }
    }

    public override bool LedsEnabled {
      get { return true; }
    }

    public SpeechMikeHIDDevicePhilips3510(HIDEventHandler Handler)
      : base(Handler) {
      // The hidId field is assigned only after the base constructor has run. Any read of HidId
      // from inside base(Handler) would therefore see null.
      this.hidId = new PhilipsHidDeviceId(UsbVendorId, UsbProductId, UsbLFH);
      ResourceManager = Resources.ResourceManager;
      // The values run from bit 0 (1) to bit 13 (8192), skipping 256. A combined value such as 5
      // (1 and 4) is not itself a key.
      KeyActions.Add(1, "RECORD_ON_SLIDE");
      KeyActions.Add(2, "STOP_ON_SLIDE");
      KeyActions.Add(4, "PLAY_ON_SLIDE");
      KeyActions.Add(8, "FASTFORWARD");
      KeyActions.Add(16, "REWIND_ON_SLIDE");
      KeyActions.Add(32, "NEWLINE_PRIO");
      KeyActions.Add(64, "INSOVR");
      KeyActions.Add(128, "INSTR");
      KeyActions.Add(512, "F1");
      KeyActions.Add(1024, "F2");
      KeyActions.Add(2048, "F3");
      KeyActions.Add(4096, "F4");
      KeyActions.Add(8192, "COMMAND");
      // RECORD_ON_SLIDE uses split actions, with ND_RecogStart under its P_ entry and ND_RecogStop
      // under its R_ entry. PLAY_ON_SLIDE likewise pairs Media_Play with Media_Stop.
      DefaultKeyMapping.Add("P_RECORD_ON_SLIDE", "ND_RecogStart");
      DefaultKeyMapping.Add("R_RECORD_ON_SLIDE", "ND_RecogStop");
      DefaultKeyMapping.Add("P_STOP_ON_SLIDE", "Media_Stop");
      DefaultKeyMapping.Add("R_STOP_ON_SLIDE", "");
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
      DefaultKeyMapping.Add("P_F4", "");
      DefaultKeyMapping.Add("R_F4", "");
      DefaultKeyMapping.Add("P_COMMAND", "");
      DefaultKeyMapping.Add("R_COMMAND", "");
    }
  }
}
