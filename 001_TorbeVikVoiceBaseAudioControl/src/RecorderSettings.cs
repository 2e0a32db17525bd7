/*
 * Serializable recorder configuration. RecorderSettings holds the selected device key and
 * per-device entries in a string-keyed SerializableDictionary, and each RecorderDeviceSettings
 * entry has a support flag and a volume. RecorderDefaults maps keys to a default location name and
 * volume. Each copy constructor builds new inner objects, so edits to a copy do not reach the
 * source dictionaries.
 */
using System;
using System.Collections.Generic;
using TorbeVik.Voice.Base.Helper;

namespace TorbeVik.Voice.Base.AudioControl
{
    [Serializable]
    public class RecorderSettings
    {
        public String SelDeviceNameId = "";

        public SerializableDictionary<String, RecorderDeviceSettings> Devices = new SerializableDictionary<string, RecorderDeviceSettings>();

        public RecorderSettings()
        {
        }
        /// <summary>
        /// A null Copy throws here, while RecorderDefaults and RecorderDefault treat a null Copy as
        /// empty.
        /// </summary>
        public RecorderSettings(RecorderSettings Copy)
        {
            SelDeviceNameId = Copy.SelDeviceNameId;
            foreach (KeyValuePair<String, RecorderDeviceSettings> it in Copy.Devices)
                Devices.Add(it.Key, new RecorderDeviceSettings(it.Value));
        }

        public int SelVolume
        {
            get
            {
                // Returns 0 instead of throwing when the selected key has no entry in Devices.
                if (Devices.ContainsKey(SelDeviceNameId) == false) return 0;
                return Devices[SelDeviceNameId].Volume;
            }
        }
    }

    [Serializable]
    public class RecorderDeviceSettings
    {
        public bool IsSupported { get; set; }
        /// <summary>
        /// A newly created device entry starts at volume 50 with IsSupported false.
        /// </summary>
        public int Volume = 50;

        public RecorderDeviceSettings() { }
        public RecorderDeviceSettings(RecorderDeviceSettings copy)
        {
            Volume = copy.Volume;
            IsSupported = copy.IsSupported;
        }
    }

    [Serializable]
    public class RecorderDefaults
    {
        public SerializableDictionary<String, RecorderDefault> Defaults = new SerializableDictionary<String, RecorderDefault>();
        public RecorderDefaults()
        {
        }
        public RecorderDefaults(RecorderDefaults Copy)
        {
            // A null Copy leaves Defaults empty.
            if (Copy != null)
            {
                foreach (KeyValuePair<String, RecorderDefault> it in Copy.Defaults)
                    Defaults.Add(it.Key, new RecorderDefault(it.Value));
            }
        }
    }

    [Serializable]
    public class RecorderDefault
    {
        public string LocName = "";
        public int Volume = 50;

        public RecorderDefault()
        {
        }
        public RecorderDefault(RecorderDefault Copy)
        {
            // A null Copy keeps the field defaults, an empty LocName and volume 50.
            if (Copy != null)
            {
                LocName = Copy.LocName;
                Volume = Copy.Volume;
            }
        }
    }
}
