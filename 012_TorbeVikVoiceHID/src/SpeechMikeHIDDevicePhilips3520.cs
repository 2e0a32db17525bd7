/*
 * Describes the 3520 SpeechMike model to the PhilipsKeyUsbHIDDevice base class. Its HidDeviceId
 * combines vendor 0x091F, product 0x0C1C and model number 3520, and it returns a localized
 * Description and LEDs enabled. The constructor maps thirteen single-bit values to key names in
 * KeyActions. It then adds one P_ and one R_ default action per key name to DefaultKeyMapping.
 * These key names mix a plain RECORD key with _ON_SLIDE names for the transport keys.
 */
using PeldeFen.UsbHID;
using TorbeVik.Voice.HID.Properties;

namespace TorbeVik.Voice.HID {
  public class SpeechMikeHIDDevicePhilips3520 : PhilipsKeyUsbHIDDevice {

    protected const int UsbVendorId = 0x091F;
    protected const int UsbProductId = 0x0C1C;
    /// <summary>
    /// This is the one value that sets this model apart from the other SpeechMike classes, which
    /// share the same vendor and product ids.
    /// </summary>
    protected const int UsbLFH = 3520;

    private HidDeviceId hidId;

    public override string Id {
      get { return "SpeechMike-Philips3520"; }
    }

    public override string Description {
      get { return Resources.SpeechMikeHIDDevicePhilips3520_Description; }
    }

    protected override HidDeviceId HidId {
      get { return this.hidId; }
    }

    public override bool LedsEnabled {
      get { return true; }
    }

    public SpeechMikeHIDDevicePhilips3520(HIDEventHandler Handler)
      : base(Handler) {
      // Because base(Handler) runs before this body, HidId stays null while the base constructor
      // executes.
      this.hidId = new PhilipsHidDeviceId(UsbVendorId, UsbProductId, UsbLFH);
      ResourceManager = Resources.ResourceManager;
      // Bits 0 to 13 are used except bit 8 (256). FASTFORWARD_ON_SLIDE stands at 8 where some
      // other models name that bit FASTFORWARD.
      KeyActions.Add(1, "RECORD");
      KeyActions.Add(2, "STOP_ON_SLIDE");
      KeyActions.Add(4, "PLAY_ON_SLIDE");
      KeyActions.Add(8, "FASTFORWARD_ON_SLIDE");
      KeyActions.Add(16, "REWIND_ON_SLIDE");
      KeyActions.Add(32, "NEWLINE_PRIO");
      KeyActions.Add(64, "INSOVR");
      KeyActions.Add(128, "INSTR");
      KeyActions.Add(512, "F1");
      KeyActions.Add(1024, "F2");
      KeyActions.Add(2048, "F3");
      KeyActions.Add(4096, "F4");
      KeyActions.Add(8192, "COMMAND");
      // RECORD sets only a P_ action, ND_RecogToggle. PLAY_ON_SLIDE sets Media_Play under P_ and
      // Media_Stop under R_.
      DefaultKeyMapping.Add("P_RECORD", "ND_RecogToggle");
      DefaultKeyMapping.Add("R_RECORD", "");
      DefaultKeyMapping.Add("P_STOP_ON_SLIDE", "Media_Stop");
      DefaultKeyMapping.Add("R_STOP_ON_SLIDE", "");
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
      DefaultKeyMapping.Add("P_F4", "");
      DefaultKeyMapping.Add("R_F4", "");
      DefaultKeyMapping.Add("P_COMMAND", "");
      DefaultKeyMapping.Add("R_COMMAND", "");
    }
  }
}
