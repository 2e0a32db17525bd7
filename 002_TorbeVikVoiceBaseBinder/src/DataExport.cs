/*
 * Packs sound and its matching text into one container file as typed streams, and reads them back.
 * On save, a header is written, then each storage writes its own stream, then the header is
 * updated with the stream records those saves produced. On load, the streams are picked by content
 * kind and tried from the highest type number down until one storage accepts one. Two stream
 * layouts are coded here: type 10 (PCM header, part boundaries, fixed-size atoms) and type 20
 * (length-prefixed UTF-16 strings). The passive manager classes hold the loaded data in memory
 * behind a lock and map between atom indices and part indices.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.IO;
using TorbeVik.Voice.Base.Helper;
using TorbeVik.Voice.Base.Audio;
using TorbeVik.Voice.Base.Binder.Properties;

namespace TorbeVik.Voice.Base.Binder
{
    /// <summary>
    /// Static helpers that read and write stream bodies; storage classes call the typed
    /// Save/Load/GetInfo methods, and container-level code calls SaveStreams/LoadStreams.
    /// </summary>
    public class DataExport
    {
        /// <summary>
        /// Passes a null StorageInfo so that IterateStreams takes the Load branch for every
        /// candidate stream.
        /// </summary>
        public static bool LoadStreams(BinaryReader Source, TTAHeader.StreamContent Content, IStreamStorage Target, TTAHeader.StreamRec[] Streams, out string ErrorMessage, ProgressInfo ProgressInfo)
        {
            StorageInfo dummy = null;
            return IterateStreams(Source, Content, Target, ref dummy, Streams, out ErrorMessage, ProgressInfo);
        }

        /// <summary>
        /// Info must be non-null on entry, because IterateStreams only calls Target.GetInfo when it
        /// is not null. Progress is not reported on this path.
        /// </summary>
        public static bool GetInfoStreams(BinaryReader Source, TTAHeader.StreamContent Content, IStreamStorage Target, ref StorageInfo Info, TTAHeader.StreamRec[] Streams, out string ErrorMessage)
        {
            return IterateStreams(Source, Content, Target, ref Info, Streams, out ErrorMessage, null);
        }

        /// <summary>
        /// Tries the streams of the requested content kind in falling Type order until one Target
        /// call succeeds. Each pass picks the largest Type strictly below the one tried before. A
        /// failed attempt leaves its ErrorMessage in place, and the loop repeats while the last
        /// result is false.
        /// </summary>
        protected static bool IterateStreams(BinaryReader Source, TTAHeader.StreamContent Content, IStreamStorage Target, ref StorageInfo Info, TTAHeader.StreamRec[] Streams, out string ErrorMessage, ProgressInfo ProgressInfo)
        {
            ErrorMessage = null;
            if (Streams == null || Streams.Length == 0)
            {
                ErrorMessage = Resources.Export_ErrorFormat_InvalidHeaderInfo;
                return false;
            }

            // Index of the stream tried in the previous pass; -1 means nothing has been tried yet.
            int process = -1;
            bool result;
            do
            {
                int current = -1;
                for (int i = 0; i < Streams.Length; i++)
                {
                    if (Streams[i].Content == Content)
                    {
                        // Example: with Audio streams of Type 10, 30 and 20, the passes pick 30,
                        // then 20, then 10. Because both comparisons are strict, a second stream
                        // with a Type already tried, or an equal Type later in the array, is never
                        // picked.
                        if (process == -1 || Streams[i].Type < Streams[process].Type)
                        {
                            if (current == -1 || Streams[i].Type > Streams[current].Type)
                            {
                                current = i;
                            }
                        }
                    }
                }

                // No untried candidates are left. Either no stream had this content, which gives
                // the generic unknown-type message, or every candidate failed and the last
                // failure's message is returned.
                if (current == -1)
                {
                    if (ErrorMessage == null)
                    {
                        ErrorMessage = Resources.Export_ErrorFormat_UnknownStreamType;
                    }
                    return false;
                }
                process = current;

                // Every attempt repositions the reader to the stream's absolute offset. A failed
                // earlier attempt may have left the reader anywhere, so this seek is what lets the
                // fallback work. The stream's Length is passed by ref as the byte budget the
                // reader may consume.
                Source.BaseStream.Seek(Streams[current].Offset, SeekOrigin.Begin);
                int n = Streams[current].Length;
                if (Info != null)
                {
                    result = Target.GetInfo(Source, Streams[current].Type, ref n, ref Info, out ErrorMessage);
                }
                else
                {
                    result = Target.Load(Source, Streams[current].Type, ref n, out ErrorMessage, ProgressInfo);
                }
            } while (!result);

            // Discards any message left by earlier failed candidates once one of them has
            // succeeded.
            ErrorMessage = null;
            return true;
        }

        /// <summary>
        /// Writes a whole container file: header, then each storage's stream in argument order,
        /// then the rewritten header. Any failure after the file is opened closes it and returns
        /// false, leaving a partly written file behind.
        /// </summary>
        public static bool SaveStreams(string FileName, int PartCount, SerializableDictionary<string, string> MetaInfo, out string ErrorMessage, ProgressInfo ProgressInfo, params IStreamStorage[] Streams)
        {
            bool cancelled;
            // Cancellation here is checked before the file is created, so nothing is written to
            // disk.
            ProgressInfo.Progress(0, null, false, out cancelled);
            if (cancelled)
            {
                ErrorMessage = Resources.Export_Error_Cancelled;
                return false;
            }

            if (Streams == null || Streams.Length == 0)
            {
                ErrorMessage = Resources.Export_ErrorSaving_InternalError;
                return false;
            }

            // Part count, stream count and metadata must be set before SaveTTAHeader, which writes
            // the header first.
            TTASaver saver = new TTASaver();
            saver.PocetZnacek = PartCount;
            saver.StreamCount = Streams.Length;
            saver.MetaInfo = MetaInfo;
            if (!saver.OpenTTAFile(FileName, out ErrorMessage))
            {
                return false;
            }
            
            if (!saver.SaveTTAHeader(out ErrorMessage))
            {
                saver.CloseTTAFile();
                return false;
            }
            
            // Each storage's Save fills its own StreamRec slot with the offset and length it
            // wrote, and UpdateTTAHeader uses these records afterwards.
            saver.Streams = new TTAHeader.StreamRec[Streams.Length];
            // Streams share the progress span from 5 to 95. With two streams, range is 45: stream
            // 0 gets 5 to 50 and stream 1 gets 50 to 95.
            double range = 90.0 / Streams.Length;
            for (int i = 0; i < Streams.Length; i++)
            {
                if (!Streams[i].Save(saver.Writer, out saver.Streams[i], out ErrorMessage, new ProgressInfo(ProgressInfo, i * range + 5, (i + 1) * range + 5)))
                {
                    saver.CloseTTAFile();
                    return false;
                }
            }

            // Must run after every stream slot has been filled by a successful Save.
            if (!saver.UpdateTTAHeader(out ErrorMessage))
            {
                saver.CloseTTAFile();
                return false;
            }

            saver.CloseTTAFile();

            // The file is already complete and closed at this point, so a cancellation reported
            // here returns false while the written file stays on disk.
            ProgressInfo.Progress(100, null, false, out cancelled);
            if (cancelled)
            {
                ErrorMessage = Resources.Export_Error_Cancelled;
                return false;
            }

            ErrorMessage = null;
            return true;
        }

        /// <summary>
        /// Writes a type 10 stream body: the PCM header from TTASaver, then Mapping as Int32
        /// values, then every atom's raw bytes in order. The atoms must all share the byte size of
        /// the first atom's format.
        /// </summary>
        public static bool Save10(BinaryWriter F, List<AudioAtom> Audio, List<int> Mapping, out string ErrorMessage, ProgressInfo ProgressInfo)
        {
            bool cancelled;
            ProgressInfo.Progress(0, null, false, out cancelled);
            if (cancelled)
            {
                ErrorMessage = Resources.Export_Error_Cancelled;
                return false;
            }

            // The first atom's format stands for the whole list. An empty list gives a null
            // format, and the header is written with zero atoms.
            PCMAudioFormat PCMAudioFormat = Audio.Count > 0 ? Audio[0].Format : null;
            if (!TTASaver.SavePCMHeader(F, Audio.Count, Mapping.Count, PCMAudioFormat, out ErrorMessage))
            {
                return false;
            }

            ProgressInfo.Progress(5, null, false, out cancelled);
            if (cancelled)
            {
                ErrorMessage = Resources.Export_Error_Cancelled;
                return false;
            }

            for (int i = 0; i < Mapping.Count; i++)
            {
                F.Write(Mapping[i]);
            }

            ProgressInfo ItemProgressInfo = new ProgressInfo(ProgressInfo, 10, 100);
            ItemProgressInfo.SetScale(Audio.Count);
            for (int i = 0; i < Audio.Count; i++)
            {
                ItemProgressInfo.Progress(i, null, false, out cancelled);
                if (cancelled)
                {
                    ErrorMessage = Resources.Export_Error_Cancelled;
                    return false;
                }

                byte[] data = Audio[i].GetData();
                // Rejects an atom whose format size differs from the first atom's, or whose data
                // length does not equal that size. This keeps every record the same length, which
                // Load10 relies on when it reads atomCount * AtomBytes.
                if (PCMAudioFormat == null || PCMAudioFormat.AtomBytes != Audio[i].Format.AtomBytes || PCMAudioFormat.AtomBytes != data.Length)
                {
                    ErrorMessage = Resources.Export_ErrorSaving_InternalError;
                    return false;
                }

                F.Write(data);
            } 

            ProgressInfo.Progress(100, null, false, out cancelled);
            if (cancelled)
            {
                ErrorMessage = Resources.Export_Error_Cancelled;
                return false;
            }

            ErrorMessage = null;
            return true;
        }

        /// <summary>
        /// Reads the type 10 layout written by Save10. DataAvailable is the byte budget left in the
        /// stream; it is decreased by each part read, so on success it holds the bytes that were
        /// not used. Both output lists are created first, so they are never null even when the
        /// method fails.
        /// </summary>
        public static bool Load10(BinaryReader F, ref int DataAvailable, out List<AudioAtom> Audio, out List<int> Mapping, out string ErrorMessage, ProgressInfo ProgressInfo)
        {
            Mapping = new List<int>();
            Audio = new List<AudioAtom>();

            bool cancelled;
            ProgressInfo.Progress(0, null, false, out cancelled);
            if (cancelled)
            {
                ErrorMessage = Resources.Export_Error_Cancelled;
                return false;
            }

            int atomCount, mappingCount;
            PCMAudioFormat PCMAudioFormat;
            if (!TTALoader.LoadPCMHeader(F, ref DataAvailable, out atomCount, out mappingCount, out PCMAudioFormat, out ErrorMessage))
            {
                return false;
            }

            ProgressInfo.Progress(5, null, false, out cancelled);
            if (cancelled)
            {
                ErrorMessage = Resources.Export_Error_Cancelled;
                return false;
            }

            // Each mapping entry is one 4-byte Int32. Example: 3 entries need 12 bytes.
            if (DataAvailable < 4 * mappingCount)
            {
                ErrorMessage = Resources.Export_ErrorFormat_InsufficientSizeForAudio;
                return false;
            }
            for (int i = 0; i < mappingCount; i++)
            {
                Mapping.Add(F.ReadInt32());
            }
            // Decreased once after the loop; the size check above already guaranteed the budget
            // covers all entries.
            DataAvailable -= 4 * mappingCount;

            if (atomCount > 0)
            {
                // A positive atom count needs a format from the header to know the record size.
                // With a size of 441 bytes and 10 atoms, at least 4410 bytes must remain.
                if (PCMAudioFormat == null || DataAvailable < atomCount * PCMAudioFormat.AtomBytes)
                {
                    ErrorMessage = Resources.Export_ErrorFormat_InsufficientSizeForAudio;
                    return false;
                }

                ProgressInfo ItemProgressInfo = new ProgressInfo(ProgressInfo, 10, 100);
                ItemProgressInfo.SetScale(atomCount);
                for (int i = 0; i < atomCount; i++)
                {
                    ItemProgressInfo.Progress(i, null, false, out cancelled);
                    if (cancelled)
                    {
                        ErrorMessage = Resources.Export_Error_Cancelled;
                        return false;
                    }

                    // A short read means the underlying stream ended before the declared data,
                    // even though the budget check passed.
                    byte[] data = F.ReadBytes(PCMAudioFormat.AtomBytes);
                    if (data.Length != PCMAudioFormat.AtomBytes)
                    {
                        ErrorMessage = Resources.Export_ErrorLoading_ReadingFile;
                        return false;
                    }
                    Audio.Add(new AudioAtom(data, PCMAudioFormat));
                }
                DataAvailable -= atomCount * PCMAudioFormat.AtomBytes;
            }

            ProgressInfo.Progress(100, null, false, out cancelled);
            if (cancelled)
            {
                ErrorMessage = Resources.Export_Error_Cancelled;
                return false;
            }

            ErrorMessage = null;
            return true;
        }

        /// <summary>
        /// Reads only the PCM header, not the mapping or atom data, and fills in the matching
        /// StorageInfo fields. Fields are only overwritten when the header reports a positive count
        /// or a non-null format, so values set earlier are otherwise kept.
        /// </summary>
        public static bool GetInfo10(BinaryReader F, ref int DataAvailable, ref StorageInfo Info, out string ErrorMessage)
        {
            int atomCount, mappingCount;
            PCMAudioFormat PCMAudioFormat;
            if (!TTALoader.LoadPCMHeader(F, ref DataAvailable, out atomCount, out mappingCount, out PCMAudioFormat, out ErrorMessage))
            {
                return false;
            }

            if (atomCount > 0)
            {
                // Integer division truncates: 250 atoms give 2, and 99 atoms would give 0 (though
                // this branch needs a count above 0).
                Info.UncompressedAudioSeconds = atomCount / 100;
            }
            if (mappingCount > 0)
            {
                Info.TimestampCount = mappingCount;
            }
            if (PCMAudioFormat != null)
            {
                Info.UncompressedFormat = PCMAudioFormat;
            }

            ErrorMessage = null;
            return true;
        }

        /// <summary>
        /// Writes a type 20 stream body. It starts with the byte length of everything after the two
        /// leading Int32 values, then the string count. Each string follows as an Int32 character
        /// count and its UTF-16 little-endian bytes.
        /// </summary>
        public static bool Save20(BinaryWriter F, List<string> Data, out string ErrorMessage, ProgressInfo ProgressInfo)
        {
            bool cancelled;
            ProgressInfo.Progress(0, null, false, out cancelled);
            if (cancelled)
            {
                ErrorMessage = Resources.Export_Error_Cancelled;
                return false;
            }

            // Example: for "ab" and "", streamLength is (4 + 4) + (4 + 0) = 12. The 8 bytes of the
            // two leading Int32 values are not included.
            int streamLength = 0;
            for (int i = 0; i < Data.Count; i++)
            {
                streamLength += 4 + 2 * Data[i].Length;
            }
            F.Write(streamLength);
            F.Write(Data.Count);

            ProgressInfo ItemProgressInfo = new ProgressInfo(ProgressInfo, 5, 100);
            ItemProgressInfo.SetScale(Data.Count);
            for (int i = 0; i < Data.Count; i++)
            {
                ItemProgressInfo.Progress(i, null, false, out cancelled);
                if (cancelled)
                {
                    ErrorMessage = Resources.Export_Error_Cancelled;
                    return false;
                }

                // The character count is written before encoding, so a failed encode leaves this
                // prefix already in the output.
                F.Write(Data[i].Length);

                byte[] data = null;
                try
                {
                    data = Encoding.Unicode.GetBytes(Data[i]);
                }
                catch (ArgumentException)
                {
                    ErrorMessage = Resources.Export_ErrorSaving_InternalError;
                    return false;
                }

                // Ensures the bytes written match the 2 bytes per character assumed when
                // streamLength was totalled; Load20 rechecks the same sum.
                if (data == null || data.Length != Data[i].Length * 2)
                {
                    ErrorMessage = Resources.Export_ErrorSaving_InternalError;
                    return false;
                }
                F.Write(data);
            }

            ProgressInfo.Progress(100, null, false, out cancelled);
            if (cancelled)
            {
                ErrorMessage = Resources.Export_Error_Cancelled;
                return false;
            }

            ErrorMessage = null;
            return true;
        }

        /// <summary>
        /// Reads the type 20 layout and checks it against both the DataAvailable byte budget and
        /// the declared streamLength. Strings are added to Data as they are read, so a failure can
        /// leave a partly filled list.
        /// </summary>
        public static bool Load20(BinaryReader F, ref int DataAvailable, out List<string> Data, out string ErrorMessage, ProgressInfo ProgressInfo)
        {
            Data = new List<string>();

            bool cancelled;
            ProgressInfo.Progress(0, null, false, out cancelled);
            if (cancelled)
            {
                ErrorMessage = Resources.Export_Error_Cancelled;
                return false;
            }

            // The two leading Int32 values take 8 bytes.
            if (DataAvailable < 8)
            {
                ErrorMessage = Resources.Export_ErrorFormat_InsufficientSizeForData;
                return false;
            }
            int streamLength = F.ReadInt32();
            int stringCount = F.ReadInt32();
            DataAvailable -= 8;

            // Every string carries at least a 4-byte count, so the declared length must be at
            // least 4 bytes per string. Example: 3 strings need a streamLength of at least 12.
            if (streamLength < 0 || stringCount < 0 || streamLength < stringCount * 4)
            {
                ErrorMessage = Resources.Export_ErrorFormat_InvalidStreamHeader;
                return false;
            }
            if (DataAvailable < streamLength)
            {
                ErrorMessage = Resources.Export_ErrorFormat_InsufficientSizeForData;
                return false;
            }

            int dataRead = 0;
            ProgressInfo ItemProgressInfo = new ProgressInfo(ProgressInfo, 10, 100);
            ItemProgressInfo.SetScale(stringCount);
            for (int i = 0; i < stringCount; i++)
            {
                ItemProgressInfo.Progress(i, null, false, out cancelled);
                if (cancelled)
                {
                    ErrorMessage = Resources.Export_Error_Cancelled;
                    return false;
                }

                string data = "";
                if (DataAvailable < 4)
                {
                    ErrorMessage = Resources.Export_ErrorFormat_InsufficientSizeForData;
                    return false;
                }
                int dataLength = F.ReadInt32();
                DataAvailable -= 4;

                if (dataLength < 0)
                {
                    ErrorMessage = Resources.Export_ErrorFormat_InvalidStreamHeader;
                    return false;
                }
                if (dataLength > 0)
                {
                    // The widening to long keeps a huge count from overflowing the comparison.
                    // Passing it also proves that dataLength * 2 fits in an int for the read and
                    // subtraction below.
                    if (DataAvailable < (long)dataLength * 2)
                    {
                        ErrorMessage = Resources.Export_ErrorFormat_InsufficientSizeForData;
                        return false;
                    }

                    byte[] buffer = F.ReadBytes(dataLength * 2);
                    DataAvailable -= dataLength * 2;

                    if (buffer.Length != dataLength * 2)
                    {
                        ErrorMessage = Resources.Export_ErrorLoading_ReadingFile;
                        return false;
                    }
                    try
                    {
                        data = Encoding.Unicode.GetString(buffer);
                    }
                    catch (ArgumentException)
                    {
                        ErrorMessage = Resources.Export_ErrorFormat_InvalidStreamHeader;
                        return false;
                    }
                    // A decoded character count that differs from the stored one means the bytes
                    // did not decode to the same number of UTF-16 units.
                    if (data.Length != dataLength)
                    {
                        ErrorMessage = Resources.Export_ErrorFormat_InvalidStreamHeader;
                        return false;
                    }
                }

                Data.Add(data);
                // Adds each string's share of the total, counted the same way Save20 counted it.
                dataRead += 4 + 2 * data.Length;
            }

            // The per-string counts must add up exactly to the declared length. Example: "ab" and
            // "" must sum to 12.
            if (dataRead != streamLength)
            {
                ErrorMessage = Resources.Export_ErrorFormat_InvalidStreamHeader;
                return false;
            }

            ProgressInfo.Progress(100, null, false, out cancelled);
            if (cancelled)
            {
                ErrorMessage = Resources.Export_Error_Cancelled;
                return false;
            }

            ErrorMessage = null;
            return true;
        }

        /// <summary>
        /// Reads only the two leading Int32 values, so the reader moves just 8 bytes. The text size
        /// is derived from the header without decoding any string.
        /// </summary>
        public static bool GetInfo20(BinaryReader F, ref int DataAvailable, ref StorageInfo Info, out string ErrorMessage)
        {
            if (DataAvailable < 8)
            {
                ErrorMessage = Resources.Export_ErrorFormat_InsufficientSizeForData;
                return false;
            }
            int streamLength = F.ReadInt32();
            int stringCount = F.ReadInt32();
            DataAvailable -= 8;

            if (streamLength < 0 || stringCount < 0 || streamLength < stringCount * 4)
            {
                ErrorMessage = Resources.Export_ErrorFormat_InvalidStreamHeader;
                return false;
            }

            if (streamLength > 0)
            {
                // Subtracts the 4-byte prefixes and halves the rest. Example: streamLength 12 with
                // 2 strings gives (12 - 8) / 2 = 2 characters.
                Info.PlainTextChars = (streamLength - stringCount * 4) / 2;
            }
            if (stringCount > 0)
            {
                Info.TimestampCount = stringCount;
            }
            
            ErrorMessage = null;
            return true;
        }
    }

    /// <summary>
    /// Summary of a container's streams, filled in by the GetInfo methods. Each GetInfo only sets
    /// the fields its own stream type knows about.
    /// </summary>
    public class StorageInfo
    {
        public int UncompressedAudioSeconds { get; set; }
        public int CompressedAudioSeconds { get; set; }
        public AudioFormat UncompressedFormat { get; set; }
        public AudioFormat CompressedFormat { get; set; }
        public int PlainTextChars { get; set; }
        public int RichTextBytes { get; set; }
        public int TimestampCount { get; set; }
    }

    /// <summary>
    /// Names a range of text by its start and length.
    /// </summary>
    public class TextActionEventArgs : EventArgs
    {
        public int Start;
        public int Length;

        public TextActionEventArgs()
        {
        }

        public TextActionEventArgs(int Start, int Length)
        {
            this.Start = Start;
            this.Length = Length;
        }
    }

    /// <summary>
    /// Adds the place where the text range is to be inserted, typed by the caller's own position
    /// type.
    /// </summary>
    public class TextPasteActionEventArgs<Pointer> : TextActionEventArgs
    {
        public Pointer InsertionPoint;

        public TextPasteActionEventArgs()
            :
            base()
        {
        }

        public TextPasteActionEventArgs(int Start, int Length, Pointer InsertionPoint)
            :
            base(Start, Length)
        {
            this.InsertionPoint = InsertionPoint;
        }
    }

    /// <summary>
    /// Holds all atoms in one flat list and splits them into parts through Mapping. Every public
    /// member takes Lock while it reads the lists.
    /// </summary>
    public class PassiveAudioManager<Atom> : IPassiveAudioStorage<Atom> where Atom : ICloneable
    {
        protected List<Atom> Audio;
        /// <summary>
        /// Holds the exclusive end index of each part in Audio, in part order. Part p covers the
        /// atoms from Mapping[p-1] (or 0 for the first part) up to Mapping[p].
        /// </summary>
        protected List<int> Mapping;
        /// <summary>
        /// Protects Audio and Mapping within this instance only. Lists handed in through the
        /// two-list constructor can still be changed by whoever else holds them.
        /// </summary>
        protected object Lock = new object();

        /// <summary>
        /// Joins the given parts in order and records the running total after each one. Example:
        /// parts of 3, 0 and 2 atoms give Mapping [3, 3, 5].
        /// </summary>
        public PassiveAudioManager(List<List<Atom>> Audio)
        {
            this.Audio = new List<Atom>();
            this.Mapping = new List<int>();
            
            foreach (List<Atom> record in Audio)
            {
                this.Audio.AddRange(record);

                Mapping.Add(this.Audio.Count);
            }
        }

        /// <summary>
        /// Keeps the caller's lists themselves, without copying them, so later changes to them show
        /// through this manager.
        /// </summary>
        public PassiveAudioManager(List<Atom> Audio, List<int> Mapping)
        {
            this.Audio = Audio;
            this.Mapping = Mapping;
        }

        /// <summary>
        /// Copies the atoms into a new list that forms a single part ending at its last atom.
        /// </summary>
        public PassiveAudioManager(List<Atom> AudioPart)
        {
            Audio = new List<Atom>();
            Mapping = new List<int>();

            Audio.AddRange(AudioPart);

            Mapping.Add(Audio.Count);
        }

        public virtual int AtomCount
        {
            get
            {
                lock (Lock)
                {
                    return Audio.Count;
                }
            }
        }

        public virtual int PartCount
        {
            get
            {
                lock (Lock)
                {
                    return Mapping.Count;
                }
            }
        }

        public virtual Atom GetAtom(int AtomIdx)
        {
            lock (Lock)
            {
                if (AtomIdx < 0 || AtomIdx >= Audio.Count)
                {
                    throw new IndexOutOfRangeException("Invalid index of audio atom.");
                }
                return Audio[AtomIdx];
            }
        }

        public virtual List<Atom> GetPart(int PartIdx)
        {
            lock (Lock)
            {
                if (PartIdx < 0 || PartIdx >= Mapping.Count)
                {
                    throw new IndexOutOfRangeException("Invalid index of audio part.");
                }
                // With Mapping [3, 3, 5]: part 0 is GetRange(0, 3), part 1 is GetRange(3, 0),
                // which is empty, and part 2 is GetRange(3, 2). The returned list is new, but it
                // holds the same atom references.
                return Audio.GetRange(PartIdx == 0 ? 0 : Mapping[PartIdx - 1], Mapping[PartIdx] - (PartIdx == 0 ? 0 : Mapping[PartIdx - 1]));
            }
        }

        /// <summary>
        /// Clones every atom into a new list, but passes the same Mapping list object, so the copy
        /// and this manager share their part boundaries.
        /// </summary>
        public virtual IPassiveAudioStorage<Atom> Copy()
        {
            lock (Lock)
            {
                List<Atom> AudioList = new List<Atom>();
                foreach (Atom Atom in Audio)
                {
                    AudioList.Add((Atom)Atom.Clone());
                }
                return new PassiveAudioManager<Atom>(AudioList, Mapping);
            }
        }

        /// <summary>
        /// Returns the last part index whose end is at or before Idx, or -1 when Idx lies inside
        /// the first part. With Mapping [3, 3, 5]: Idx 0 gives -1, Idx 3 gives 1, and Idx 5 or more
        /// gives 2. This relies on Mapping being non-decreasing.
        /// </summary>
        public virtual int GetTimeStampBeforeAtomIdx(int Idx)
        {
            lock (Lock)
            {
                int i = 0;
                for (; i < Mapping.Count; i++)
                {
                    if (Idx < Mapping[i])
                    {
                        break;
                    }
                }
                return i - 1;
            }
        }

        /// <summary>
        /// Returns the end index of the given part, which is also where the next part starts.
        /// Out-of-range values are clamped: below 0 gives 0, and past the last part gives
        /// Audio.Count. With Mapping [3, 3, 5], timestamp 0 gives 3.
        /// </summary>
        public virtual int GetAtomIdxAtTimeStamp(int TimeStamp)
        {
            lock (Lock)
            {
                if (TimeStamp < 0)
                {
                    return 0;
                }
                if (TimeStamp >= Mapping.Count)
                {
                    return Audio.Count;
                }
                return Mapping[TimeStamp];
            }
        }
    }

    /// <summary>
    /// Keeps one text object per part, under a lock.
    /// </summary>
    public class PassiveTextManager<Part> : IPassiveTextStorage<Part> where Part : ICloneable
    {
        protected List<Part> Data;
        protected object Lock = new object();

        public PassiveTextManager(Part Data)
        {
            this.Data = new List<Part>();
            this.Data.Add(Data);
        }

        /// <summary>
        /// Keeps the caller's list itself, without copying it.
        /// </summary>
        public PassiveTextManager(List<Part> Data)
        {
            this.Data = Data;
        }

        public virtual int PartCount
        {
            get
            {
                lock (Lock)
                {
                    return Data.Count;
                }
            }
        }

        /// <summary>
        /// Does no bounds check of its own, so a bad index throws the List indexer's
        /// ArgumentOutOfRangeException.
        /// </summary>
        public virtual Part GetPart(int PartIdx)
        {
            lock (Lock)
            {
                return Data[PartIdx];
            }
        }

        /// <summary>
        /// Joins every part's text with no separator. It does not take Lock.
        /// </summary>
        public override string ToString()
        {
            StringBuilder MI_SB = new StringBuilder();
            foreach (Part Part in Data)
            {
                MI_SB.Append(Part.ToString());
            }
            return MI_SB.ToString();
        }
    }

    /// <summary>
    /// Pairs an audio storage with a text storage so that part p of each belongs together. Every
    /// member forwards to one of the two storages.
    /// </summary>
    public class PassiveStampManager<Atom, Part> : IPassiveStorage<Atom, Part> where Atom : ICloneable where Part : ICloneable
    {
        protected IPassiveAudioStorage<Atom> AudioStorage;
        protected IPassiveTextStorage<Part> TextStorage;

        public PassiveStampManager(IPassiveAudioStorage<Atom> AudioStorage, IPassiveTextStorage<Part> TextStorage)
        {
            this.AudioStorage = AudioStorage;
            this.TextStorage = TextStorage;
        }

        public virtual int AtomCount
        {
            get
            {
                return AudioStorage.AtomCount;
            }
        }

        /// <summary>
        /// Part count comes from the audio side only; PassiveAudioAtomStringManager.Save checks
        /// that both sides agree.
        /// </summary>
        public virtual int PartCount
        {
            get
            {
                return AudioStorage.PartCount;
            }
        }

        public virtual void GetPart(int PartIdx, out List<Atom> AudioPart, out Part TextPart)
        {
            AudioPart = GetPartAudio(PartIdx);
            TextPart = GetPartText(PartIdx);
        }

        public virtual Part GetPartText(int PartIdx)
        {
            return TextStorage.GetPart(PartIdx);
        }

        /// <summary>
        /// Null text parts give null rather than throwing.
        /// </summary>
        public virtual string GetPartTextText(int PartIdx)
        {
            Part TextPart = GetPartText(PartIdx);
            if (TextPart != null)
            {
                return TextPart.ToString();
            }
            return null;
        }

        public virtual List<Atom> GetPartAudio(int PartIdx)
        {
            return AudioStorage.GetPart(PartIdx);
        }

        public virtual Atom GetAtom(int AtomIdx)
        {
            return AudioStorage.GetAtom(AtomIdx);
        }

        /// <summary>
        /// Hands out the same storage instances, not copies.
        /// </summary>
        public virtual void Split(out IPassiveAudioStorage<Atom> Audio, out IPassiveTextStorage<Part> Text)
        {
            Audio = AudioStorage;
            Text = TextStorage;
        }

        public virtual int GetTimeStampBeforeAtomIdx(int AtomIdx)
        {
            return AudioStorage.GetTimeStampBeforeAtomIdx(AtomIdx);
        }

        public virtual int GetAtomIdxAtTimeStamp(int PartIdx)
        {
            return AudioStorage.GetAtomIdxAtTimeStamp(PartIdx);
        }

        public override string ToString()
        {
            return TextStorage.ToString();
        }
    }

    /// <summary>
    /// Text storage of plain strings that can also be written to and read from a container stream,
    /// always as type 20.
    /// </summary>
    public class PassiveTextStringManager : PassiveTextManager<string>, IStreamStorage
    {
        public PassiveTextStringManager()
            :
            base(new List<string>())
        {
        }

        public PassiveTextStringManager(string Data)
            :
            base(Data)
        {
        }

        public PassiveTextStringManager(List<string> Data)
            :
            base(Data)
        {
        }

        #region IStreamStorage Members

        /// <summary>
        /// Writes a type 20 text stream at the writer's current position and returns its record.
        /// Params stays null when the save fails.
        /// </summary>
        public virtual bool Save(BinaryWriter F, out TTAHeader.StreamRec Params, out string ErrorMessage, ProgressInfo ProgressInfo)
        {
            lock (Lock)
            {
                Params = null;

                bool cancelled;
                ProgressInfo.Progress(0, Resources.Export_Message_SaveText, false, out cancelled);
                if (cancelled)
                {
                    ErrorMessage = Resources.Export_Error_Cancelled;
                    return false;
                }

                TTAHeader.StreamRec StreamParams = new TTAHeader.StreamRec();
                StreamParams.Content = TTAHeader.StreamContent.Text;
                StreamParams.Type = 20;
                // Offset and length come from the writer's stream position before and after the
                // body, so the record covers exactly the bytes Save20 wrote.
                StreamParams.Offset = (int)F.BaseStream.Position;
                if (!DataExport.Save20(F, Data, out ErrorMessage, ProgressInfo))
                {
                    return false;
                }
                StreamParams.Length = (int)F.BaseStream.Position - StreamParams.Offset;

                Params = StreamParams;
                ErrorMessage = null;
                return true;
            }
        }

        /// <summary>
        /// Accepts only type 20. For any other type it fails with the unknown-type message, so
        /// IterateStreams goes on to the next lower text stream.
        /// </summary>
        public virtual bool Load(BinaryReader F, int StreamType, ref int DataAvailable, out string ErrorMessage, ProgressInfo ProgressInfo)
        {
            lock (Lock)
            {
                bool cancelled;
                ProgressInfo.Progress(0, Resources.Export_Message_LoadText, false, out cancelled);
                if (cancelled)
                {
                    ErrorMessage = Resources.Export_Error_Cancelled;
                    return false;
                }

                List<string> LoadData = new List<string>();
                if (StreamType != 20)
                {
                    ErrorMessage = Resources.Export_ErrorFormat_UnknownStreamType;
                    return false;
                }
                if (!DataExport.Load20(F, ref DataAvailable, out LoadData, out ErrorMessage, ProgressInfo))
                {
                    return false;
                }

                ProgressInfo.Progress(int.MaxValue, null, true, out cancelled);
                if (cancelled)
                {
                    ErrorMessage = Resources.Export_Error_Cancelled;
                    return false;
                }

                // The stored text is replaced only after a full successful read, so a failure
                // keeps the earlier contents.
                Data = LoadData;
                ErrorMessage = null;
                return true;
            }
        }

        /// <summary>
        /// Accepts only type 20 and reads just that stream's header into Info.
        /// </summary>
        public virtual bool GetInfo(BinaryReader F, int StreamType, ref int DataAvailable, ref StorageInfo Info, out string ErrorMessage)
        {
            lock (Lock)
            {
                if (StreamType != 20)
                {
                    ErrorMessage = Resources.Export_ErrorFormat_UnknownStreamType;
                    return false;
                }
                if (!DataExport.GetInfo20(F, ref DataAvailable, ref Info, out ErrorMessage))
                {
                    return false;
                }

                ErrorMessage = null;
                return true;
            }
        }
        #endregion
    }

    /// <summary>
    /// Pairs atom-based sound with string text and adds container file Save/Load and metadata.
    /// </summary>
    public class PassiveAudioAtomStringManager : PassiveStampManager<AudioAtom, string>
    {
        /// <summary>
        /// Written into the file header on Save and replaced from the file on Load.
        /// </summary>
        public SerializableDictionary<string, string> MetaInfo;

        public PassiveAudioAtomStringManager(PassiveAudioAtomManager AudioStorage, PassiveTextStringManager TextStorage)
            :
            base(AudioStorage, TextStorage)
        {
        }

        /// <summary>
        /// Part is string here, so the text part is returned as it is.
        /// </summary>
        public override string GetPartTextText(int PartIdx)
        {
            return GetPartText(PartIdx);
        }

        /// <summary>
        /// Saves both storages into one container file. The audio stream is written first, then the
        /// text stream.
        /// </summary>
        public bool Save(string FileName, out string ErrorMessage, ProgressInfo ProgressInfo)
        {
            if (AudioStorage.PartCount != TextStorage.PartCount)
            {
                ErrorMessage = Resources.Export_ErrorSaving_InvalidTimestamps;
                return false;
            }

            // SaveStreams needs storages that can write themselves, which here means these two
            // concrete manager types.
            if (!(AudioStorage is PassiveAudioAtomManager))
            {
                ErrorMessage = Resources.Export_ErrorSaving_InternalError;
                return false;
            }

            if (!(TextStorage is PassiveTextStringManager))
            {
                ErrorMessage = Resources.Export_ErrorSaving_InternalError;
                return false;
            }

            if (!DataExport.SaveStreams(FileName, AudioStorage.PartCount, MetaInfo, out ErrorMessage, ProgressInfo, (PassiveAudioAtomManager)AudioStorage, (PassiveTextStringManager)TextStorage))
            {
                return false;
            }

            ErrorMessage = null;
            return true;
        }

        /// <summary>
        /// Opens the file only far enough to read its header metadata, then closes it on every path
        /// after the header loads.
        /// </summary>
        public static bool LoadMetaInfo(string FileName, out Dictionary<string, string> MetaInfo, out string ErrorMessage)
        {
            MetaInfo = null;  
            
            TTALoader loader = TTALoader.LoadTTAHeader(FileName, out ErrorMessage);
            if (loader == null)
            {
                return false;
            }
            // The header's version value must have the bit with value 32 set. Files without it are
            // rejected before their metadata is returned.
            if ((loader.VerzeSouboru & 32) == 0)
            {
                ErrorMessage = Resources.Export_ErrorFormat_UnsupportedVersion;
                loader.CloseTTAFile();
                return false;
            }
            MetaInfo = loader.MetaInfo;
            loader.CloseTTAFile();
            
            ErrorMessage = null;
            return true;
        }

        /// <summary>
        /// Loads the audio and text streams into fresh managers. The loaded data replaces the
        /// current storages and metadata only when both loads succeed, so a failure leaves this
        /// object unchanged.
        /// </summary>
        public bool Load(string FileName, out string ErrorMessage, ProgressInfo ProgressInfo)
        {
            bool cancelled;
            ProgressInfo.Progress(0, null, false, out cancelled);
            if (cancelled)
            {
                ErrorMessage = Resources.Export_Error_Cancelled;
                return false;
            }

            TTALoader loader = TTALoader.LoadTTAHeader(FileName, out ErrorMessage);
            if (loader == null)
            {
                return false;
            }
            
            if ((loader.VerzeSouboru & 32) > 0)
            {
                PassiveAudioAtomManager PassiveAudio = new PassiveAudioAtomManager();
                PassiveTextStringManager PassiveText = new PassiveTextStringManager();
                // Audio uses the progress span 5 to 50 and text uses 50 to 95; both read through
                // the same reader the header loader opened.
                if (!DataExport.LoadStreams(loader.Reader, TTAHeader.StreamContent.Audio, PassiveAudio, loader.Streams, out ErrorMessage, new ProgressInfo(ProgressInfo, 5, 50)))
                {
                    loader.CloseTTAFile();
                    return false;
                }
                if (!DataExport.LoadStreams(loader.Reader, TTAHeader.StreamContent.Text, PassiveText, loader.Streams, out ErrorMessage, new ProgressInfo(ProgressInfo, 50, 95)))
                {
                    loader.CloseTTAFile();
                    return false;
                }

                AudioStorage = PassiveAudio;
                TextStorage = PassiveText;
                MetaInfo = loader.MetaInfo;
                loader.CloseTTAFile();
                ProgressInfo.Progress(100, null);

                ErrorMessage = null;
                return true;
            }
            else
            {
                // An unsupported version still reports full progress before returning the error.
                loader.CloseTTAFile();
                ProgressInfo.Progress(100, null);

                ErrorMessage = Resources.Export_ErrorFormat_UnsupportedVersion;
                return false;
            }
        }
    }
}
