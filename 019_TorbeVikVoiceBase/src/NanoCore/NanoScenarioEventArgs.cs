/*
 * Holds serializable descriptions of available VAD, channel and session data and of postprocessing
 * layers. AvailableDataInfo pairs a file name with string metadata and gives it value equality and
 * display text. AvailableDataList keys these infos by string id and can deep-copy them.
 * AvailableDataSet groups one list per data kind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using TorbeVik.Voice.Base.Helper;

namespace TorbeVik.Voice.Base.NanoCore
{
    /// <summary>
    /// Data structure for available session/vad/channel data.
    /// </summary>
    [Serializable]
    public class AvailableDataInfo : IEquatable<AvailableDataInfo>
    {
        public string FileName;
        public SerializableDictionary<string, string> MetaData;

        public AvailableDataInfo()
        {
            FileName = "";
            MetaData = new SerializableDictionary<string, string>();
        }
        public AvailableDataInfo(string FileName)
        {
            this.FileName = FileName;
            MetaData = new SerializableDictionary<string, string>();
        }
        public AvailableDataInfo(string FileName, SerializableDictionary<string, string> MetaData)
        {
            this.FileName = FileName;
            // Keeps the caller's dictionary itself, so later changes to it show through this
            // object; the copy constructor below gives an independent one.
            this.MetaData = MetaData;
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="Copy"></param>
        public AvailableDataInfo(AvailableDataInfo Copy)
        {
            // A null source yields an empty file name and empty metadata instead of throwing;
            // entries are added one by one into a new dictionary, so the copy shares no dictionary
            // with the source.
            FileName = Copy != null ? Copy.FileName : "";
            MetaData = new SerializableDictionary<string, string>();
            if (Copy != null && Copy.MetaData != null) foreach (KeyValuePair<string, string> p in Copy.MetaData) MetaData.Add(p.Key, p.Value);
        }

        /// <summary>
        /// Returns data information to display.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Prefers the "name" metadata entry, with the "version" entry in parentheses when
            // present, e.g. name "Base" and version "2" give "Base (2)"; without a name the file
            // name is shown.
            if (MetaData != null && MetaData.ContainsKey("name")) return MetaData["name"] + (MetaData.ContainsKey("version") ? " (" + MetaData["version"] + ")" : "");
            return FileName;
        }

        /// <summary>
        /// Value comparison (no events - defailt reference compare)
        /// </summary>
        /// <param name="O"></param>
        /// <returns></returns>
        public bool Equals(AvailableDataInfo O)
        {
            if (O == null) return false;
            if (O == this) return true;
            if (O.FileName != FileName) return false;
            // Two null metadata dictionaries count as equal, and one null against one present does
            // not; otherwise the result rests on the dictionary type's own Equals.
            if (MetaData == null && O.MetaData == null) return true;
            if (MetaData == null || O.MetaData == null) return false;
            return MetaData.Equals(O.MetaData);
        }

        /// <summary>
        /// Value comparison (note no events - defailt reference compare)
        /// </summary>
        /// <param name="O"></param>
        /// <returns></returns>
        public override bool Equals(object O)
        {
            if (O == null || !(O is AvailableDataInfo)) return false;
            return this.Equals((AvailableDataInfo)O);
        }

        /// <summary>
        /// Returns a hash code.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Combines the metadata and file-name hashes with a multiplier of 31; a null part
            // counts as zero.
            return (MetaData == null ? 0 : MetaData.GetHashCode()) * 31 + (FileName == null ? 0 : FileName.GetHashCode());
        }
    }

    [Serializable]
    public class AvailablePostproLayerInfo
    {
        public string Name;
        public bool Optional;


        protected AvailablePostproLayerInfo()
        {
            Name = "";
            Optional = false;
        }
        public AvailablePostproLayerInfo(string ParseName)
        {
            Name = ParseName.Trim();
            Optional = false;
            // A leading asterisk marks the layer optional and is stripped together with the spaces
            // around it, e.g. " * vad " becomes Name "vad", Optional true; a lone "*" has length
            // 1, so it stays as the name with Optional false.
            if (Name.Length > 1 && Name.Substring(0, 1) == "*")
            {
                Name = Name.Substring(1).Trim();
                Optional = true;
            }

        }
        public AvailablePostproLayerInfo(string Name, bool Optional)
        {
            this.Name = Name;
            this.Optional = Optional;
        }

        public override string ToString()
        {
            return (Optional ? "*" : "") + Name;
        }
    }



    [Serializable]
    public class AvailableDataList : SerializableDictionary<string, AvailableDataInfo>
    {
        public AvailableDataList() : base() { }
        public AvailableDataList(int Capacity) : base(Capacity) { }
        public AvailableDataList(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
        public AvailableDataList(IDictionary<string, AvailableDataInfo> Copy)
        {
            // Each info goes through the AvailableDataInfo copy constructor, so the new list
            // shares no info objects with the source; a null source gives an empty list.
            if (Copy != null) foreach (KeyValuePair<string, AvailableDataInfo> p in Copy) Add(p.Key, new AvailableDataInfo(p.Value));
        }

        /// <summary>
        /// List of ids with their data, separated with commas.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder ret = new StringBuilder();
            foreach (KeyValuePair<string, AvailableDataInfo> p in this)
            {
                // Entries are written as "key / info" and joined by commas, e.g. key "a" with file
                // name "x.bin" and no name metadata gives "a / x.bin".
                if (ret.Length > 0) ret.Append(", ");
                ret.Append(p.Key);
                ret.Append(" / ");
                ret.Append(p.Value.ToString());
            }
            return ret.ToString();
        }
    }

    [Serializable]
    public class AvailableDataSet
    {
        public AvailableDataList AvailableVadData;
        public AvailableDataList AvailableChannelData;
        public AvailableDataList AvailableSessionData;

        public AvailableDataSet(AvailableDataList AvailableVadData, AvailableDataList AvailableChannelData, AvailableDataList AvailableSessionData)
        {
            this.AvailableVadData = AvailableVadData;
            this.AvailableChannelData = AvailableChannelData;
            this.AvailableSessionData = AvailableSessionData;
        }

        /// <summary>
        /// A single static instance with three empty lists; its list fields are public and mutable,
        /// so anything added through it is seen by every user of Empty.
        /// </summary>
        public static readonly AvailableDataSet Empty = new AvailableDataSet(new AvailableDataList(), new AvailableDataList(), new AvailableDataList());
    }
}
