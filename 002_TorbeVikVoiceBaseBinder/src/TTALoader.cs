/*
 * Opens a TTA file for reading, checks its layout and fills a TTALoader with the header fields,
 * leaving the file open at the end of the header for the caller. The fixed part is 32 bytes: the
 * magic "TTA\0", six Int32 fields and the check word "DATA". PocetDatPoHlavicce then gives the
 * size of an extension area whose blocks are chosen by bits in VerzeSouboru. RequiredFileSize
 * tracks how many bytes must exist so far, and BytesRemaining tracks how much of the extension
 * area is unread; each block is checked against both before it is read. On any failure the file is
 * closed, ErrorMessage is set from resources and null is returned.
 */
using System;
using System.IO;
using System.Text;
using TorbeVik.Voice.Base.Audio;
using TorbeVik.Voice.Base.Helper;

namespace TorbeVik.Voice.Base.Binder
{
public class TTALoader : TTAHeader
{
    /// <summary>
    /// Left open on success; the caller releases it with CloseTTAFile.
    /// </summary>
    public FileStream Stream;
    public BinaryReader Reader;

    public static TTALoader LoadTTAHeader(string FileName, out string ErrorMessage)
    {
        FileStream F = null;
        BinaryReader R = null;
        // Each exception type maps to its own resource message. The Close calls cover the case
        // where the FileStream opened but the BinaryReader constructor threw.
        try
        {
            F = new FileStream(FileName, FileMode.Open, FileAccess.Read);
            R = new BinaryReader(F);
        }
        catch (System.NotSupportedException)
        {
            ErrorMessage = Properties.Resources.Export_ErrorLoading_OpenFile;
            if (R != null) R.Close();
            if (F != null) F.Close();
            return null;
        }
        catch (System.UnauthorizedAccessException)
        {
            ErrorMessage = Properties.Resources.Export_ErrorLoading_InsufficientRights;
            if (R != null) R.Close();
            if (F != null) F.Close();
            return null;
        }
        catch (System.Security.SecurityException)
        {
            ErrorMessage = Properties.Resources.Export_ErrorLoading_NoRights;
            if (R != null) R.Close();
            if (F != null) F.Close();
            return null;
        }
        catch (IOException)
        {
            ErrorMessage = Properties.Resources.Export_ErrorLoading_ReadingFile;
            if (R != null) R.Close();
            if (F != null) F.Close();
            return null;
        }
        catch (System.ArgumentException)
        {
            ErrorMessage = Properties.Resources.Export_ErrorLoading_InvalidFileName;
            if (R != null) R.Close();
            if (F != null) F.Close();
            return null;
        }

        TTALoader Info = new TTALoader();
        Info.Stream = F;
        Info.Reader = R;

        // Starts as the size of the fixed header, grows as each optional block is accepted, and
        // ends up as the offset of the stream data.
        long RequiredFileSize = 32;
        //načtení hlavičky; případně nastavení chybové hlášky
        if (R.BaseStream.Length < RequiredFileSize)
        {
            ErrorMessage = Properties.Resources.Export_ErrorFormat_ShortFile;
            R.Close();
            F.Close();
            return null;
        }
        // The four signature bytes at offset 0. The || short-circuits, so reading stops at the
        // first mismatch.
        if (R.ReadByte() != (byte)'T' ||
            R.ReadByte() != (byte)'T' ||
            R.ReadByte() != (byte)'A' ||
            R.ReadByte() != 0)
        {
            ErrorMessage = Properties.Resources.Export_ErrorFormat_InvalidHeader;
            R.Close();
            F.Close();
            return null;
        }
        // Six little-endian Int32 values at offsets 4..27, followed by the "DATA" check word at
        // 28..31.
        Info.PocetZnacek = R.ReadInt32();
        Info.PocetSoundSession = R.ReadInt32();
        Info.PocetDatPoKonci = R.ReadInt32();
        Info.PocetDatPoHlavicce = R.ReadInt32();
        Info.VerzeSouboru = R.ReadInt32();
        Info.Rezerva = R.ReadInt32();

        // Only bytes inside this declared extension size may be consumed, and every block
        // subtracts what it reads.
        int BytesRemaining = Info.PocetDatPoHlavicce;

        //kontrolní znaky
        if (R.ReadByte() != (byte)'D' ||
           R.ReadByte() != (byte)'A' ||
           R.ReadByte() != (byte)'T' ||
           R.ReadByte() != (byte)'A')
        {
            ErrorMessage = Properties.Resources.Export_ErrorFormat_CheckValue;
            R.Close();
            F.Close();
            return null;
        }

        // The low six bits of VerzeSouboru select the format, and zero is rejected.
        if ((Info.VerzeSouboru & 0x3F) == 0)
        {
            ErrorMessage = Properties.Resources.Export_ErrorFormat_UnsupportedVersion;
            R.Close();
            F.Close();
            return null;
        }

        // A value of 1 in the low six bits returns right after the 32 fixed bytes. No extension is
        // read, MetaInfo stays null, DataStart stays 0, and the reader sits at offset 32.
        if ((Info.VerzeSouboru & 0x3F) == 1)
        {
            ErrorMessage = null;
            return Info;
        }

        // Any of bits 0x04, 0x08 or 0x10 adds an 8-byte codec block (AudioCodec, CodecData).
        // Setting 0x04 together with 0x08 is rejected.
        if ((Info.VerzeSouboru & 0x04) == 0x04 ||
            (Info.VerzeSouboru & 0x08) == 0x08 ||
            (Info.VerzeSouboru & 0x10) == 0x10)
        {
            if ((Info.VerzeSouboru & 0x04) == 0x04 &&
                (Info.VerzeSouboru & 0x08) == 0x08)
            {
                ErrorMessage = Properties.Resources.Export_ErrorFormat_IncompatibleVersion;
                R.Close();
                F.Close();
                return null;
            }
            //popis části datového proudu (codec)
            if (BytesRemaining < 8)
            {
                ErrorMessage = Properties.Resources.Export_ErrorFormat_HeaderMissing;
                R.Close();
                F.Close();
                return null;
            }
            RequiredFileSize += 8;
            if (R.BaseStream.Length < RequiredFileSize)
            {
                ErrorMessage = Properties.Resources.Export_ErrorFormat_InvalidFileSize;
                R.Close();
                F.Close();
                return null;
            }
            Info.AudioCodec = (AudioCodecType)R.ReadInt32();
            Info.CodecData = R.ReadInt32();
            // Only the None and Speex codec values are accepted.
            if (Info.AudioCodec != AudioCodecType.None && Info.AudioCodec != AudioCodecType.Speex)
            {
                ErrorMessage = Properties.Resources.Export_ErrorFormat_UnknownCodec;
                R.Close();
                F.Close();
                return null;
            }
            BytesRemaining -= 8;
            //popis části datového proudu (Extensible Application Markup Language / XML extension)
            if ((Info.VerzeSouboru & 0x10) == 0x10)
            {
                // Bit 0x10 adds a 4-byte XamlPack value after the codec block and cannot be
                // combined with 0x04 or 0x08. Example: version 0x31 reads the codec block (8
                // bytes), XamlPack (4 bytes), then the stream table.
                if ((Info.VerzeSouboru & 0x04) == 0x04 ||
                    (Info.VerzeSouboru & 0x08) == 0x08)
                {
                    ErrorMessage = Properties.Resources.Export_ErrorFormat_IncompatibleVersion;
                    R.Close();
                    F.Close();
                    return null;
                }
                if (BytesRemaining < 4)
                {
                    ErrorMessage = Properties.Resources.Export_ErrorFormat_HeaderMissing;
                    R.Close();
                    F.Close();
                    return null;
                }
                RequiredFileSize += 4;
                if (R.BaseStream.Length < RequiredFileSize)
                {
                    ErrorMessage = Properties.Resources.Export_ErrorFormat_InvalidFileSize;
                    R.Close();
                    F.Close();
                    return null;
                }
                Info.XamlPack = (XamlPackContent)R.ReadInt32();
                if (Info.XamlPack != XamlPackContent.None && Info.XamlPack != XamlPackContent.XamlPack)
                {
                    ErrorMessage = Properties.Resources.Export_ErrorFormat_InvalidXamlPackSettings;
                    R.Close();
                    F.Close();
                    return null;
                }
                BytesRemaining -= 4;
            }
        }

        // Bit 0x20 adds the stream table: StreamCount and StreamRecSize, then StreamCount records,
        // then MetaInfoLength followed by that many bytes of UTF-8 XML.
        if ((Info.VerzeSouboru & 0x20) == 0x20)
        {
            //popis jednotlivých datových proudů
            if (BytesRemaining < 8)
            {
                ErrorMessage = Properties.Resources.Export_ErrorFormat_HeaderMissing;
                R.Close();
                F.Close();
                return null;
            }
            RequiredFileSize += 8;
            if (R.BaseStream.Length < RequiredFileSize)
            {
                ErrorMessage = Properties.Resources.Export_ErrorFormat_InvalidFileSize;
                R.Close();
                F.Close();
                return null;
            }
            Info.StreamCount = R.ReadInt32();
            Info.StreamRecSize = R.ReadInt32();
            // A record shorter than 16 bytes could not hold the four Int32 fields read below.
            if (Info.StreamCount < 0 || Info.StreamRecSize < 16)
            {
                ErrorMessage = Properties.Resources.Export_ErrorFormat_InvalidHeaderInfo;
                R.Close();
                F.Close();
                return null;
            }
            BytesRemaining -= 8;
            // Comparing against a quotient rather than the product keeps StreamCount *
            // StreamRecSize from overflowing and makes sure the table fits in the extension area.
            // Example: with 40 bytes left and 16-byte records, at most 2 streams are allowed.
            if (Info.StreamCount > BytesRemaining / Info.StreamRecSize)
            {
                ErrorMessage = Properties.Resources.Export_ErrorFormat_HeaderMissing;
                R.Close();
                F.Close();
                return null;
            }
            RequiredFileSize += Info.StreamCount * Info.StreamRecSize;
            if (R.BaseStream.Length < RequiredFileSize)
            {
                ErrorMessage = Properties.Resources.Export_ErrorFormat_InvalidFileSize;
                R.Close();
                F.Close();
                return null;
            }
            Info.Streams = new StreamRec[Info.StreamCount];

            for (int i = 0; i < Info.StreamCount; i++)
            {
                Info.Streams[i] = new StreamRec();
                Info.Streams[i].Content = (StreamContent)R.ReadInt32();
                Info.Streams[i].Type = R.ReadInt32();
                Info.Streams[i].Offset = R.ReadInt32();
                Info.Streams[i].Length = R.ReadInt32();
                // Records wider than 16 bytes are accepted; only their first four fields are kept.
                if (Info.StreamRecSize > 16)
                    //zahodit další data v záznamu
                    R.ReadBytes(Info.StreamRecSize - 16);
            }
            BytesRemaining -= Info.StreamCount * Info.StreamRecSize;
            if (BytesRemaining < 4)
            {
                ErrorMessage = Properties.Resources.Export_ErrorFormat_HeaderMissing;
                R.Close();
                F.Close();
                return null;
            }
            RequiredFileSize += 4;
            if (R.BaseStream.Length < RequiredFileSize)
            {
                ErrorMessage = Properties.Resources.Export_ErrorFormat_InvalidFileSize;
                R.Close();
                F.Close();
                return null;
            }
            Info.MetaInfoLength = R.ReadInt32();
            if (Info.MetaInfoLength < 0)
            {
                ErrorMessage = Properties.Resources.Export_ErrorFormat_InvalidHeaderInfo;
                R.Close();
                F.Close();
                return null;
            }
            BytesRemaining -= 4;
            if (Info.MetaInfoLength > 0)
            {
                if (BytesRemaining < Info.MetaInfoLength)
                {
                    ErrorMessage = Properties.Resources.Export_ErrorFormat_HeaderMissing;
                    R.Close();
                    F.Close();
                    return null;
                }
                RequiredFileSize += Info.MetaInfoLength;
                if (R.BaseStream.Length < RequiredFileSize)
                {
                    ErrorMessage = Properties.Resources.Export_ErrorFormat_InvalidFileSize;
                    R.Close();
                    F.Close();
                    return null;
                }
                // ReadBytes returns fewer bytes at the end of the stream, hence the length check
                // after it.
                Info.RawMetaInfoData = R.ReadBytes(Info.MetaInfoLength);
                if (Info.RawMetaInfoData.Length < Info.MetaInfoLength)
                {
                    ErrorMessage = Properties.Resources.Export_ErrorFormat_InvalidFileSize;
                    R.Close();
                    F.Close();
                    return null;
                }
                BytesRemaining -= Info.MetaInfoLength;
                //rozpoznat parsovat xml
                string MetaInfo = "";
                try
                {
                    MetaInfo = Encoding.UTF8.GetString(Info.RawMetaInfoData);
                }
                catch (System.ArgumentException)
                {
                    ErrorMessage = Properties.Resources.Export_ErrorFormat_InvalidHeaderInfo;
                    R.Close();
                    F.Close();
                    return null;
                }
                // Empty text leaves MetaInfo null, and it is then replaced by an empty dictionary
                // below. Every path past this point therefore returns a non-null MetaInfo.
                if (MetaInfo != "")
                    Info.MetaInfo = SimpleXml.Parse(MetaInfo);
            }
        }
        if (Info.MetaInfo == null)
            Info.MetaInfo = new SerializableDictionary<string, string>();

        // Unread bytes of the extension area, such as blocks whose bits this code does not handle,
        // are skipped so the reader ends at the data start.
        if (BytesRemaining > 0)
        {
            RequiredFileSize += BytesRemaining;
            if (R.BaseStream.Length < RequiredFileSize)
            {
                ErrorMessage = Properties.Resources.Export_ErrorFormat_InvalidFileSize;
                R.Close();
                F.Close();
                return null;
            }
            R.ReadBytes(BytesRemaining);
        }
        // Equals 32 plus every block read plus the skipped bytes, which is also where the reader
        // is now positioned.
        Info.DataStart = (int)RequiredFileSize;
        // Each stream must lie wholly after the header and inside the file. The long cast keeps
        // Offset + Length from overflowing int.
        if ((Info.VerzeSouboru & 0x20) == 0x20)
            for (int i = 0; i < Info.StreamCount; i++)
            {
                if (Info.Streams[i].Offset < Info.DataStart ||
                    Info.Streams[i].Length < 0 ||
                    (long)Info.Streams[i].Offset + Info.Streams[i].Length > R.BaseStream.Length)
                {
                    ErrorMessage = Properties.Resources.Export_ErrorFormat_InvalidHeaderInfo;
                    R.Close();
                    F.Close();
                    return null;
                }
            }
        ErrorMessage = null;
        return Info;
    }

    /// <summary>
    /// Closes the reader, then the stream, and clears both fields, so a second call does nothing.
    /// </summary>
    public void CloseTTAFile()
    {
        if (Reader != null) Reader.Close();
        Reader = null;
        if (Stream != null) Stream.Close();
        Stream = null;
    }

    /// <summary>
    /// Načtení hlavičky PCM přehravače
    /// </summary>
    /// <param name="F">soubor odkud má být hlavička načtena</param>
    /// <param name="DataAvailable">velikost datového proudu nezpracovaného TTA systémem (jak bylo prečteno hlavičky; je nastaveno na 0 nebo je odečítán už přečtený obsah)</param>
    /// <param name="AtomCount">Atomy proudu PCM (obvykle AtomCount = AudioLengthBytes / sizeof(Atom))</param>
    /// <param name="PartCount">Počet komponent proudu PCM v atomu (1 - PCM8BitMono 2 - PCM16BitStereo)</param>
    /// <param name="Format">Formát PCM nebo null pokud AtomCount = 0</param>
    /// <param name="ErrorMessage">zprával o chybě nebo null</param>
    /// <returns>true OK false Error</returns>
    public static bool LoadPCMHeader(BinaryReader F, ref int DataAvailable, out int AtomCount, out int PartCount, out PCMAudioFormat Format, out string ErrorMessage)
    {
        // Reads a 12-byte part (AtomCount, PartCount, AtomBytes) and, only when AtomCount is
        // positive, 12 more bytes (Channels, SampleRate, BitsPerSample), lowering DataAvailable by
        // what was consumed. Format is cleared first so it is null on every failure path.
        Format = null;
        if (DataAvailable < 12)
        {
            ErrorMessage = Properties.Resources.Export_ErrorFormat_InvalidStreamHeader;
            AtomCount = 0;
            PartCount = 0;
            return false;
        }
        AtomCount = F.ReadInt32();
        PartCount = F.ReadInt32();
        int AtomBytes = F.ReadInt32();
        // On this failure AtomCount and PartCount keep the values just read, and DataAvailable is
        // not yet reduced.
        if (AtomCount < 0 || PartCount < 0 || AtomBytes < 0)
        {
            ErrorMessage = Properties.Resources.Export_ErrorFormat_InvalidStreamHeader;
            return false;
        }
        DataAvailable = DataAvailable - 12;
        if (AtomCount > 0)
        {
            if (DataAvailable < 12)
            {
                ErrorMessage = Properties.Resources.Export_ErrorFormat_InvalidStreamHeader;
                return false;
            }
            int Channels = F.ReadInt32();
            int SampleRate = F.ReadInt32();
            int BitsPerSample = F.ReadInt32();
            DataAvailable = DataAvailable - 12;
            // Accepts mono or stereo, 8 or 16 bits, and rates from 1 to 192000 Hz.
            if (Channels < 1 || Channels > 2 ||
                (BitsPerSample != 8 && BitsPerSample != 16) ||
                SampleRate < 1 || SampleRate > 192000)
            {
                ErrorMessage = Properties.Resources.Export_ErrorFormat_InvalidStreamHeader;
                return false;
            }
            Format = new PCMAudioFormat(Channels, SampleRate, BitsPerSample);
            // The stored atom size must equal the one PCMAudioFormat derives from the three fields
            // just read.
            if (Format.AtomBytes != AtomBytes)
            {
                ErrorMessage = Properties.Resources.Export_ErrorFormat_InvalidStreamHeader;
                return false;
            }
        }
        ErrorMessage = null;
        return true;
    }
}
}
