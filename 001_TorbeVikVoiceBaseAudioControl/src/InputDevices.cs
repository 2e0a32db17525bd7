/*
 * Builds and serves the list of audio capture devices. A reload matches each waveIn product name
 * against the lower-cased friendly names of active Core Audio capture endpoints. It takes a
 * display name and volume from the recorder defaults or a resource lookup, marks a device
 * supported only when a display name is found, and raises a Reset collection-change event. Lookups
 * compare lower-cased product names, either exactly or by substring, and FindBestDevice picks a
 * device by trying the current name and then the configured defaults.
 */
#region Using

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Collections.Concurrent;
using System.Linq;
using NAudio.Wave;
using NAudio.CoreAudioApi;
using AudioControl.WaveApi;
#endregion

namespace TorbeVik.Voice.Base.AudioControl
    {
    public class InputDevices : IEnumerable, INotifyCollectionChanged, IEnumerable<InDevice>
        {
        readonly object _inputDevsLock = new object();
        private List<InDevice> _inputDevs = new List<InDevice>();
        protected List<InDevice> InputDevs
            {
            get { return _inputDevs; }
            // Only the setter and the Clear in ReloadPresentDevices take the lock, and reads go
            // straight to the field.
            private set { lock (_inputDevsLock) _inputDevs = value; }
            }
        protected RecorderDefaults Defaults;
        public InputDevices(RecorderDefaults Defaults) { this.Defaults = new RecorderDefaults(Defaults); }
        /// <summary>
        /// Out-of-range indexes, including the -1 returned by FindDevice, give null instead of
        /// throwing.
        /// </summary>
        public virtual InDevice this[int Idx] { get { if (Idx < 0 || Idx >= InputDevs.Count) { return null; } return InputDevs[Idx]; } }
        /// <summary>
        /// The name is lower-cased to match stored product names, and it must match exactly.
        /// </summary>
        public virtual InDevice this[string ProductName] { get { return this[FindDevice(ProductName?.ToLower(), true)]; } } 
        public virtual int Count { get { return InputDevs.Count; } }
        public virtual System.Collections.IEnumerator GetEnumerator() { return InputDevs.GetEnumerator(); }
        public virtual void ReloadPresentDevices()
            {

            var deviceEnum = new MMDeviceEnumerator();
            // Friendly names of active capture endpoints are collected only to look up display
            // names, and each device object is disposed once its name is read.
            var audioDevices = deviceEnum.EnumerateAudioEndPoints(DataFlow.Capture, DeviceState.Active);
            List<string> capturedDevices = new List<string>();
            foreach (var device in audioDevices)
                {
                string capturedDeviceName = device.FriendlyName.ToLower();
                capturedDevices.Add(capturedDeviceName);
                device.Dispose();
                }
            deviceEnum.Dispose();

            List<InDevice> wDevices = new List<InDevice>();
            int count = WaveInterop.waveInGetNumDevs(); 

            // The loop index is the waveIn device number stored in each InDevice.
            for (int n = 0; n < count; n++) // index is wave index
                {
                var caps = MmeHelpers.GetCapabilities(n); 
                string ProductName = caps.ProductName.ToLower();

                // Takes the first endpoint friendly name that begins with the waveIn product name,
                // and the resource lookup falls back to the product name when none does.
                var realDeviceName = capturedDevices.FirstOrDefault(name => name.StartsWith(ProductName));
                var dft = GetDefault(ProductName); 
                // A non-empty display name from the defaults wins over the resource table. A null
                // result marks the device unsupported, and it is then shown under a name built
                // from its product name.
                var LocName = ((dft != null && !String.IsNullOrEmpty(dft.LocName)) ? dft.LocName : GetResName(String.IsNullOrEmpty(realDeviceName) ? ProductName  : realDeviceName)); 
                bool IsSupported = (LocName != null);
                InDevice inDev = new InDevice(ProductName,
                    (IsSupported ? LocName : UnknownLocName(ProductName)), 
                    (IsSupported ? (InputDeviceType.Supported) : (InputDeviceType.NotSupported)),
                    (dft != null ? dft.Volume : 50), 
                    n);
                wDevices.Add(inDev);
                }
            // The old list instance is emptied as well as replaced, so any reference to it taken
            // earlier sees no devices.
            lock (_inputDevsLock) InputDevs.Clear();
            InputDevs = wDevices;
            OnCollectionChanged();
            }
        /// <summary>
        /// Search order is the current name exactly (Selected), any defaults key exactly, then any
        /// defaults key as a substring (both Supported). With no match it returns index 0 as
        /// Unsupported, and with a null name or an empty list it returns -1 as None.
        /// </summary>
        public virtual int FindBestDevice(string CurDevNameId, out BestDeviceResult BestDevice)
            {
            int IdxMatch = -1;
            if (CurDevNameId == null) { BestDevice = BestDeviceResult.None; return IdxMatch; }
            CurDevNameId = CurDevNameId.ToLower();
            if (Count == 0) { BestDevice = BestDeviceResult.None; return IdxMatch; }
            IdxMatch = FindDevice(CurDevNameId, true); 
            if (IdxMatch != -1) { BestDevice = BestDeviceResult.Selected; return IdxMatch; } 
            foreach (KeyValuePair<string, RecorderDefault> pr in Defaults.Defaults)
                {
                IdxMatch = FindDevice(pr.Key, true);
                if (IdxMatch != -1) { BestDevice = BestDeviceResult.Supported; return IdxMatch; } 
                }
            foreach (KeyValuePair<string, RecorderDefault> pr in Defaults.Defaults)
                {
                IdxMatch = FindDevice(pr.Key, false);
                if (IdxMatch != -1) { BestDevice = BestDeviceResult.Supported; return IdxMatch; } 
                }
            BestDevice = BestDeviceResult.Unsupported; return 0; 
            }
        protected virtual int FindDevice(string ProductName, bool ExactMatch)
            {
            if (String.IsNullOrEmpty(ProductName)) return -1; 
            for (int i = 0, n = InputDevs.Count; i < n; i++)
                {
                // In substring mode the stored product name must contain the search text, so a
                // short key such as "usb" matches the first device whose name includes it.
                if ((ExactMatch && InputDevs[i].ProductName == ProductName) || (!ExactMatch && InputDevs[i].ProductName.Contains(ProductName))) { return i; } 
                } 
            return -1;
            }
        /// <summary>
        /// Tries an exact dictionary key first, then returns the first key contained in the name,
        /// in the dictionary's enumeration order.
        /// </summary>
        protected virtual RecorderDefault GetDefault(string WaveInNameId)
            {
            if (Defaults.Defaults.ContainsKey(WaveInNameId)) { return Defaults.Defaults[WaveInNameId]; } 
            foreach (KeyValuePair<string, RecorderDefault> pr in Defaults.Defaults)
                {
                if (WaveInNameId.Contains(pr.Key)) { return pr.Value; } 
                }
            return null;
            }
        protected virtual string GetResName(string WaveInNameId)
            {
            string ResName = "";
            string[] dIDs = global::AudioControl.Properties.Resources.DeviceIds.ToLower().Split(';');
            string[] dNames = global::AudioControl.Properties.Resources.DeviceNames.Split(';');
            // Each lower-cased id is a regular expression, and the display name at the same
            // position in the second list is used for the first id that matches.
            for (var i = 0; ResName == "" && i < dIDs.Length; i++) if (new System.Text.RegularExpressions.Regex(dIDs[i]).IsMatch(WaveInNameId) && i < dNames.Length) ResName = dNames[i];
            return (ResName == "" ? null : ResName); 
            }
        protected virtual string UnknownLocName(string WaveInNameId)
            {
            // Counting pieces minus one gives the number of brackets, so "mic (usb audio" has one
            // "(" and no ")", and it becomes "Mic (usb audio...)".
            int countL = WaveInNameId.Split('(').Length - 1; 
            int countR = WaveInNameId.Split(')').Length - 1; 
            return (WaveInNameId.Length > 0 ? WaveInNameId.Substring(0, 1).ToUpper() + WaveInNameId.Substring(1) : WaveInNameId) + (countL > countR ? "...)" : ""); 
            }
        #region Extended Enumerable Members
        public event NotifyCollectionChangedEventHandler CollectionChanged;
        protected virtual void OnCollectionChanged()
            {
            // Always sends Reset because reloads replace the whole list and no per-item change is
            // tracked.
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset)); 
            }
        #endregion //Extended Enumerable Members
        public bool ContainsDevice(InDevice device)
            {
            return _inputDevs.Any(item => item == device); 
            }

        #region IEnumerable Members

        IEnumerator<InDevice> IEnumerable<InDevice>.GetEnumerator() { return InputDevs.GetEnumerator(); }

        #endregion //IEnumerable Members
        }
    }
