using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Media.Imaging;
using PeldeFen.UsbHID;
using TorbeVik.Voice.Base.Helper;

namespace TorbeVik.Voice.HID
{
    /// <summary>
    /// A USB HID device whose input reports carry its keys as bits. Models fill KeyActions (bit to
    /// key name), DefaultKeyMapping and ResourceManager in their constructors, after this one.
    /// </summary>
    public abstract class KeyUsbHIDDevice : HIDDevice
    {
        protected const int UsbVendorId = 0;
        protected const int UsbProductId = 0;

        protected Dictionary<long, string> KeyActions = new Dictionary<long, string>();
        protected SerializableDictionary<string, string> DefaultKeyMapping = new SerializableDictionary<string, string>();
        protected ResourceManager ResourceManager;

        private HidDevice Device;
        private long Keys;

        protected KeyUsbHIDDevice(HIDEventHandler Handler) : base(Handler) { }

        protected abstract HidDeviceId HidId { get; }

        /// <summary>
        /// The keys held in a report as bits, or -1 for a report to ignore.
        /// </summary>
        protected abstract long KeyCode(byte[] Report);

        /// <summary>
        /// Resource names of actions start with this: the class name and "_".
        /// </summary>
        protected virtual string ActionResourcePrefix => GetType().Name + "_";

        public override List<string> Actions => KeyActions.Values.SelectMany(Name => new[] { "P_" + Name, "R_" + Name }).ToList();

        public override SerializableDictionary<string, string> DefaultMapping => DefaultKeyMapping;

        public override string ActionName(string Action)
        {
            string Name = null;
            try
            {
                Name = ResourceManager?.GetString(ActionResourcePrefix + Action);
            }
            catch (MissingManifestResourceException)
            {
            }
            return Name ?? Action;
        }

        /// <summary>
        /// The class's bitmap resource "&lt;ClassName&gt;Img_&lt;ImageType&gt;", or null.
        /// </summary>
        public override BitmapSource Image(string ImageType)
        {
            var Bitmap = ResourceManager?.GetObject(GetType().Name + "Img_" + ImageType) as System.Drawing.Bitmap;
            if (Bitmap == null) return null;
            var Png = new MemoryStream();
            Bitmap.Save(Png, System.Drawing.Imaging.ImageFormat.Png);
            Png.Position = 0;
            return BitmapFrame.Create(Png, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
        }

        public override bool Initialize()
        {
            Deinitialize();
            Keys = 0;
            Device = HidDevice.Open(HidId, OnReport);
            return Device != null;
        }

        public override void Deinitialize()
        {
            Device?.Close();
            Device = null;
        }

        /// <summary>
        /// Opens a device that has appeared and closes one that has gone.
        /// </summary>
        public override void CheckDevicePresent()
        {
            bool Present = HidDevice.IsPresent(HidId);
            if (Present && Device == null) Initialize();
            if (!Present && Device != null) Deinitialize();
        }

        public override bool? IsDevicePresent => HidDevice.IsPresent(HidId);

        /// <summary>
        /// Each key bit going from 0 to 1 raises "P_" + its name, from 1 to 0 "R_" + its name.
        /// </summary>
        protected void OnReport(byte[] Report)
        {
            long Code = KeyCode(Report);
            if (Code < 0) return;
            long Changed = Code ^ Keys;
            Keys = Code;
            foreach (var Key in KeyActions)
                if ((Changed & Key.Key) != 0)
                    Handler?.Invoke(this, new HIDEventArgs(((Code & Key.Key) != 0 ? "P_" : "R_") + Key.Value));
        }
    }

    /// <summary>
    /// A key device whose models decode their reports in RetrieveKeyCode.
    /// </summary>
    public abstract class Win32KeyUsbHIDDevice : KeyUsbHIDDevice
    {
        protected Win32KeyUsbHIDDevice(HIDEventHandler Handler) : base(Handler) { }

        protected abstract int RetrieveKeyCode(byte[] Data);

        protected override long KeyCode(byte[] Report) => RetrieveKeyCode(Report);
    }
}
