using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media.Imaging;
using TorbeVik.Voice.Base.Helper;

namespace TorbeVik.Voice.HID
{
    /// <summary>
    /// Raised by a device for each action, "P_" + key name on a press and "R_" + key name on a
    /// release.
    /// </summary>
    public delegate void HIDEventHandler(HIDDevice Sender, HIDEventArgs e);

    public class HIDEventArgs : EventArgs
    {
        public string Action { get; }

        public HIDEventArgs(string Action)
        {
            this.Action = Action;
        }
    }

    /// <summary>
    /// A dictation device (microphone buttons, foot pedal) whose actions the application maps to
    /// its commands.
    /// </summary>
    public abstract class HIDDevice
    {
        protected HIDEventHandler Handler;

        protected HIDDevice(HIDEventHandler Handler)
        {
            this.Handler = Handler;
        }

        public abstract string Id { get; }
        public abstract string Description { get; }
        public abstract List<string> Actions { get; }
        public abstract string ActionName(string Action);
        public abstract BitmapSource Image(string ImageType);
        public abstract SerializableDictionary<string, string> DefaultMapping { get; }

        public abstract bool Initialize();
        public abstract void Deinitialize();
        public abstract void CheckDevicePresent();
        /// <summary>
        /// Null when presence cannot be told.
        /// </summary>
        public abstract bool? IsDevicePresent { get; }

        public virtual bool LedsEnabled => false;
        public virtual bool CanBeConfigured => false;
        public virtual void Configure(Window OwnerWindow) { }
        public virtual void LoadConfig(string Config) { }
        public virtual string SaveConfig() => "";
        public virtual string DefaultConfig() => "";

        public virtual void OnStartRecord() { }
        public virtual void OnStopRecord() { }
    }
}
