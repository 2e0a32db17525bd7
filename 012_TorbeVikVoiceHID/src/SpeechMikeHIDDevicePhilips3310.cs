/*
 * Describes one SpeechMike model to the PhilipsKeyUsbHIDDevice base class. It supplies a fixed Id,
 * a localized Description, LEDs reported as enabled, and a HidDeviceId built from vendor 0x091F,
 * product 0x0C1C and the number 3310. The constructor fills two tables that the base class owns.
 * KeyActions maps single-bit values to key names, and DefaultKeyMapping maps each key name with a
 * P_ or R_ prefix to an action string.
 */
using PeldeFen.UsbHID;
using TorbeVik.Voice.HID.Properties;

namespace TorbeVik.Voice.HID {
  public class SpeechMikeHIDDevicePhilips3310 : PhilipsKeyUsbHIDDevice {

    protected const int UsbVendorId = 0x091F;
    protected const int UsbProductId = 0x0C1C;
    /// <summary>
    /// Vendor and product ids are the same in every SpeechMike class shown; only this third value,
    /// passed to PhilipsHidDeviceId, differs per model.
    /// </summary>
    protected const int UsbLFH = 3310;

    private HidDeviceId hidId;

    public override string Id {
      get { return "SpeechMike-Philips3310"; }
    }

    public override string Description {
      get { return Resources.SpeechMikeHIDDevicePhilips3310_Description; }
    }

    protected override HidDeviceId HidId {
      get { return this.hidId; }
    }

    public override bool LedsEnabled {
      get { return true; }
    }

    public SpeechMikeHIDDevicePhilips3310(HIDEventHandler Handler)
      : base(Handler) {
      // base(Handler) has already run when this line executes, so HidId returns null if it is read
      // during the base constructor.
      this.hidId = new PhilipsHidDeviceId(UsbVendorId, UsbProductId, UsbLFH);
      ResourceManager = Resources.ResourceManager;
      // Each value is a single bit: 1 is bit 0 and 2048 is bit 11. Value 256 (bit 8) has no key on
      // this model.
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
      // Every key name above gets both a P_ and an R_ entry. Only RECORD_ON_SLIDE and
      // PLAY_ON_SLIDE have an action under their R_ key; an empty string leaves that entry with no
      // action.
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
    }
  }
}
