/*
 * Defines foot-control devices: an abstract base that changes how action names are turned into
 * display text, and three concrete models that set their own HID id, resources and key tables.
 * ActionName looks up the resource entry named FootHIDDevicePhilips_ plus the action, and returns
 * the action string itself whenever that lookup fails or finds nothing. All three models return
 * false from LedsEnabled.
 */
using System;

using PeldeFen.UsbHID;

using TorbeVik.Voice.HID.Properties;

namespace TorbeVik.Voice.HID
{
    // **************************************
    // ************* FOOT MODULES ***********
    // **************************************

    /// <summary>
    /// Philips FOOT HID Class
    /// </summary>
    public abstract class PhilipsFootUsbHIDDevice : PhilipsKeyUsbHIDDevice
    {
        #region Constructors

        public PhilipsFootUsbHIDDevice(HIDEventHandler Handler) : base(Handler)
        {
        }

        #endregion Constructors

        #region Public methods

        /// <summary>
        /// Get Action name to display
        /// </summary>
        /// <param name="Action">Action to display</param>
        /// <returns>Action name to display</returns>
        public override string ActionName(string Action)
        {
            // Starts as null so that a missing ResourceManager, a caught lookup error and an entry
            // GetString did not find all reach the same fallback below.
            string strActionName = null;

            // The lookup is skipped when no ResourceManager was set; each concrete foot class sets
            // one in its constructor.
            if (this.ResourceManager != null)
            {
                try
                {
                    // Example: Action "Media_Play" looks up "FootHIDDevicePhilips_Media_Play". A
                    // null Action concatenates to just the prefix, so the key passed is never
                    // null.
                    strActionName = this.ResourceManager.GetString("FootHIDDevicePhilips_" + Action);
                } catch (System.ArgumentException)
                {
                    // These handlers only reset the result; any other exception type propagates to
                    // the caller.
                    strActionName = null;
                }
                catch (System.InvalidOperationException)
                {
                    strActionName = null;
                }
                catch (System.Resources.MissingManifestResourceException)
                {
                    strActionName = null;
                }
            }

            if (strActionName == null)
            {
                // The caller gets the action string back unchanged, such as "Media_Play" when no
                // entry exists; a null Action therefore returns null.
                strActionName = Action;
            }

            return strActionName;
        }

        #endregion Public methods
    }

    /// <summary>
    /// Three keys; only MIDDLE has an R_ entry, so LEFT and RIGHT have no R_ keys in the mapping at
    /// all.
    /// </summary>
    public class FootHIDDevicePhilips2310 : PhilipsFootUsbHIDDevice
    {
        #region Properties

        protected const int UsbVendorId = 0x911;
        protected const int UsbProductId = 0x1844;
        /// <summary>
        /// Differs from UsbProductId here, while the ACC2310 class passes the same value for both.
        /// </summary>
        protected const int LFH = 2310;

        public override string Id =>            "FootDevice-Philips2310";

        public override string Description =>           Resources.FootHIDDevicePhilips2310_Description;

        private HidDeviceId hidId;

        protected override HidDeviceId HidId =>             hidId;

        public override bool LedsEnabled =>            false;

        #endregion Properties

        #region Constructors

        public FootHIDDevicePhilips2310(HIDEventHandler Handler) : base(Handler)
        {
            this.hidId = new PhilipsHidDeviceId(UsbVendorId, UsbProductId, LFH);
            this.ResourceManager = Resources.ResourceManager;

            // MIDDLE is 4, LEFT 8 and RIGHT 0x10; the ACC2310 class assigns these three bits
            // differently.
            this.KeyActions.Add(8, "LEFT");
            this.KeyActions.Add(4, "MIDDLE");
            this.KeyActions.Add(0x10, "RIGHT");

            this.DefaultKeyMapping.Add("P_LEFT", "Media_Rewind");
            this.DefaultKeyMapping.Add("P_MIDDLE", "Media_Play");
            this.DefaultKeyMapping.Add("R_MIDDLE", "Media_Stop");
            this.DefaultKeyMapping.Add("P_RIGHT", "Media_FastForward");
        }

        #endregion Constructors
    }

    public class FootHIDDevicePhilipsACC2310 : PhilipsFootUsbHIDDevice
    {
        #region Properties

        protected const int UsbVendorId = 0x911;
        protected const int UsbProductId = 0x1844;
        /// <summary>
        /// Equal to UsbProductId, unlike the 2310 class, which shares the product id but passes
        /// 2310.
        /// </summary>
        protected const int LFH = 0x1844;

        public override string Id =>
            "FootDevice-PhilipsACC2310";

        public override string Description =>
            Resources.FootHIDDevicePhilipsACC2310_Description;

        private HidDeviceId hidId;

        protected override HidDeviceId HidId =>
            hidId;

        public override bool LedsEnabled =>
            false;

        #endregion Properties

        #region Constructors

        public FootHIDDevicePhilipsACC2310(HIDEventHandler Handler) : base(Handler)
        {
            hidId = new PhilipsHidDeviceId(UsbVendorId, UsbProductId, LFH);
            this.ResourceManager = Resources.ResourceManager;

            // LEFT 0x10, MIDDLE 8 and RIGHT 4, each differing from the 2310 class, while the
            // default mappings below match it.
            this.KeyActions.Add(0x10, "LEFT");
            this.KeyActions.Add(8, "MIDDLE");
            this.KeyActions.Add(4, "RIGHT");

            this.DefaultKeyMapping.Add("P_LEFT", "Media_Rewind");
            this.DefaultKeyMapping.Add("P_MIDDLE", "Media_Play");
            this.DefaultKeyMapping.Add("R_MIDDLE", "Media_Stop");
            this.DefaultKeyMapping.Add("P_RIGHT", "Media_FastForward");
        }

        #endregion Constructors
    }

    /// <summary>
    /// Four keys; the middle key is split into MIDDLE_BASE and MIDDLE_SMALL.
    /// </summary>
    public class FootHIDDevicePhilips2330 : PhilipsFootUsbHIDDevice
    {
        #region Properties

        protected const int UsbVendorId = 0x911;
        protected const int UsbProductId = 2330;

        protected const int LFH = 2330;

        public override string Id =>
            "FootDevice-Philips2330";

        public override string Description =>
            Resources.FootHIDDevicePhilips2330_Description;

        private HidDeviceId hidId;
        protected override HidDeviceId HidId =>
            hidId;

        public override bool LedsEnabled =>
            false;

        #endregion Properties

        #region Constructors

        public FootHIDDevicePhilips2330(HIDEventHandler Handler) : base(Handler)
        {
            this.hidId = new PhilipsHidDeviceId(UsbVendorId, UsbProductId, LFH);
            this.ResourceManager = Resources.ResourceManager;

            this.KeyActions.Add(8, "LEFT");
            this.KeyActions.Add(4, "MIDDLE_BASE");
            this.KeyActions.Add(0x10, "RIGHT");
            // 0x20 is a bit that the other two foot models do not use.
            this.KeyActions.Add(0x20, "MIDDLE_SMALL");

            this.DefaultKeyMapping.Add("P_LEFT", "Media_Rewind");
            this.DefaultKeyMapping.Add("P_MIDDLE_SMALL", "");
            this.DefaultKeyMapping.Add("R_MIDDLE_SMALL", "");
            this.DefaultKeyMapping.Add("P_RIGHT", "Media_FastForward");
            // Uses ND_PlayFrom on the P_ entry where the other foot models use Media_Play; the R_
            // entry still maps to Media_Stop.
            this.DefaultKeyMapping.Add("P_MIDDLE_BASE", "ND_PlayFrom");
            this.DefaultKeyMapping.Add("R_MIDDLE_BASE", "Media_Stop");
        }

        #endregion Constructors
    }
}
