/*
 * Writes a TTA file in the stream-table layout (VerzeSouboru bit 0x20) that TTALoader reads. The
 * calls go in order: OpenTTAFile creates the file; the caller sets PocetZnacek, StreamCount and
 * MetaInfo; SaveTTAHeader writes the fixed 32 bytes, a zero-filled stream table and the metadata;
 * the caller writes stream data from DataStart on and fills Streams; UpdateTTAHeader seeks back
 * and writes the real records; CloseTTAFile releases the file. SavePCMHeader writes the small
 * per-stream header that TTALoader.LoadPCMHeader parses.
 */
using System;
using System.Text;
using System.IO;
using TorbeVik.Voice.Base.Helper;
using TorbeVik.Voice.Base.Audio;

namespace TorbeVik.Voice.Base.Binder
{
    /// <summary>
    /// Zápis TTA hlavičky (jen zápis...) a některých oblastí s vnitřním využitím (jiných proudů)
    /// </summary>
    public class TTASaver : TTAHeader
    {
        public FileStream Stream;
        public BinaryWriter Writer;

        public bool OpenTTAFile(string FileName, out string ErrorMessage)
        {
            // Refuses to open a second file while one is still held; CloseTTAFile clears both
            // fields.
            if (Stream != null || Writer != null)
            {
                ErrorMessage = Properties.Resources.Export_ErrorSaving_FileOpen;
                return false;
            }
            FileStream F = null;
            BinaryWriter W = null;
            try
            {
                // FileMode.Create truncates an existing file.
                F = new FileStream(FileName, FileMode.Create, FileAccess.Write);
                W = new BinaryWriter(F);
            }
            catch (System.NotSupportedException)
            {
                ErrorMessage = Properties.Resources.Export_ErrorSaving_OpenFile;
                if (W != null) W.Close();
                if (F != null) F.Close();
                return false;
            }
            catch (System.UnauthorizedAccessException)
            {
                ErrorMessage = Properties.Resources.Export_ErrorSaving_InsufficientRights;
                if (W != null) W.Close();
                if (F != null) F.Close();
                return false;
            }
            catch (System.Security.SecurityException)
            {
                ErrorMessage = Properties.Resources.Export_ErrorSaving_NoRights;
                if (W != null) W.Close();
                if (F != null) F.Close();
                return false;
            }
            catch (IOException)
            {
                ErrorMessage = Properties.Resources.Export_ErrorSaving_WritingFile;
                if (W != null) W.Close();
                if (F != null) F.Close();
                return false;
            }
            catch (System.ArgumentException)
            {
                ErrorMessage = Properties.Resources.Export_ErrorSaving_InvalidFileName;
                if (W != null) W.Close();
                if (F != null) F.Close();
                return false;
            }

            this.Stream = F;
            this.Writer = W;
            ErrorMessage = null;
            return true;
        }

        /// <summary>
        /// Overwrites the counts, version, codec, sizes and DataStart before writing. Only
        /// PocetZnacek, StreamCount and MetaInfo, set by the caller, carry into the output.
        /// </summary>
        public bool SaveTTAHeader(out string ErrorMessage)
        {
            //pocet soundsession se nastavuje vzdy na nejaky rozumny uvodni odhadnuty pocet
            PocetSoundSession = PocetZnacek; //PocetZnacek se nastavuje aplikaci
            //pocet_dat_pokonci se nastavuje vždy na 0
            PocetDatPoKonci = 0;
            //pocet_dat_pohlavicce
            PocetDatPoHlavicce = 0;
            // Only bit 0x20 is set, so the loader reads no codec or XamlPack block, and the codec
            // values assigned below are not written.
            VerzeSouboru = 32; //32 + 0*(4+8)
            Rezerva = 0;

            //rozšíření audio codec systému - default: NONE - Není
            AudioCodec = TTAHeader.AudioCodecType.None;
            CodecData = 0; //atom

            //rozšíření o xaml pack - default: NONE - Není
            XamlPack = TTAHeader.XamlPackContent.None;

            // Matches the four Int32 fields per record written by UpdateTTAHeader.
            StreamRecSize = 16; //4*integer

            MetaInfoLength = 0; 
            RawMetaInfoData = null;
            DataStart = 0;

            string MetaInfoXmlData = null;
            // A null or empty MetaInfo gives MetaInfoLength 0, which the loader turns back into an
            // empty dictionary.
            if (MetaInfo != null && MetaInfo.Count > 0) MetaInfoXmlData = SimpleXml.Serialize(MetaInfo);
            if (MetaInfoXmlData != null)
                RawMetaInfoData = UTF8Encoding.UTF8.GetBytes(MetaInfoXmlData);
            if (RawMetaInfoData != null)
                MetaInfoLength = RawMetaInfoData.Length;
            // The leading 8 bytes are the StreamCount and StreamRecSize ints written after "DATA",
            // followed by the table, the MetaInfoLength int and the metadata. Example: 2 streams
            // with no metadata give 8 + 32 + 4 = 44, so DataStart is 76.
            PocetDatPoHlavicce = 8 + //codec
                                                 StreamCount * StreamRecSize + 4 + MetaInfoLength; //PocetDatPoHlavicce se nastavuje aplikciac- pocet streamu etc.
            DataStart = 32 + PocetDatPoHlavicce;

            //hlavička je "TTA" a na 4 nula
            this.Writer.Write((byte)'T');
            this.Writer.Write((byte)'T');
            this.Writer.Write((byte)'A');
            this.Writer.Write((byte)0);
            //další znaky jak nastaveno
            this.Writer.Write(PocetZnacek);
            this.Writer.Write(PocetSoundSession);
            this.Writer.Write(PocetDatPoKonci);
            this.Writer.Write(PocetDatPoHlavicce);
            this.Writer.Write(VerzeSouboru);
            this.Writer.Write(Rezerva);

            //kontrolní "DATA"
            this.Writer.Write((byte)'D');
            this.Writer.Write((byte)'A');
            this.Writer.Write((byte)'T');
            this.Writer.Write((byte)'A');

            // StreamCount must be set before this call, because it fixes how many zero records are
            // reserved here and where the metadata goes.
            this.Writer.Write(StreamCount);
            this.Writer.Write(StreamRecSize);

            //rezervováno pro stream descriptory
            for (int i = 0; i < StreamCount * 4; i++)
                this.Writer.Write(0);

            this.Writer.Write(MetaInfoLength);
            if (RawMetaInfoData != null && RawMetaInfoData.Length > 0)
                this.Writer.Write(RawMetaInfoData);

            ErrorMessage = null;
            return true;
        }

        public bool UpdateTTAHeader(out string ErrorMessage)
        {
            // Offset 40 is the first record: 32 fixed bytes plus StreamCount and StreamRecSize.
            // Streams must not hold more entries than the StreamCount used by SaveTTAHeader, or
            // the extra records land on MetaInfoLength and the metadata. Each Offset must be at
            // least DataStart, with Offset + Length inside the file, or LoadTTAHeader rejects the
            // file. The writer is left after the last record.
            Writer.Seek(40, SeekOrigin.Begin);
            if (Streams != null && Streams.Length > 0)
            {
                for (int i = 0; i < Streams.Length; i++)
                {
                    this.Writer.Write((int)Streams[i].Content);
                    this.Writer.Write(Streams[i].Type);
                    this.Writer.Write(Streams[i].Offset);
                    this.Writer.Write(Streams[i].Length);
                }
            }
            ErrorMessage = null;
            return true;
        }


        /// <summary>
        /// Closes the writer, then the stream, and clears both, so OpenTTAFile can be called again.
        /// </summary>
        public void CloseTTAFile()
        {
            if (Writer != null) this.Writer.Close();
            Writer = null;
            if (Stream != null) this.Stream.Close();
            Stream = null;
        }

        /// <summary>
        /// Uloží popis dat pro fonstream jako hlavičku proudu
        /// </summary>
        /// <param name="F">soubor kam se ma uložit</param>
        /// <param name="AtomCount">atomy proudu PCM (obvykle AtomCount = AudioLengthBytes / sizeof(Atom))</param>
        /// <param name="PartCount">Počet komponent proudu PCM v atomu (1 - PCM8BitMono 2 - PCM16BitStereo)</param>
        /// <param name="Format">formt PCM (jen pokud AtomCount je vetsi nez 0)</param>
        /// <param name="ErrorMessage">chybové hlášení pokud operace selže</param>
        /// <returns>true OK false Chyba</returns>
        public static bool SavePCMHeader(BinaryWriter F, int AtomCount, int PartCount, PCMAudioFormat Format, out string ErrorMessage)
        {
            // Only the counts and the presence of Format are checked here, and format values are
            // written as given. LoadPCMHeader accepts only 1..2 channels, 8 or 16 bits, and rates
            // of 1..192000 Hz.
            if (AtomCount < 0 || PartCount < 0)
            {
                ErrorMessage = Properties.Resources.Export_ErrorSaving_InternalError;
                return false;
            }
            if (AtomCount > 0 && Format == null)
            {
                ErrorMessage = Properties.Resources.Export_ErrorSaving_InternalError;
                return false;
            }

            F.Write(AtomCount);
            F.Write(PartCount);

            // Writes 24 bytes in all when atoms are present, or 12 bytes ending with AtomBytes 0
            // otherwise, matching the two parts LoadPCMHeader reads.
            if (AtomCount > 0)
            {
                F.Write(Format.AtomBytes);
                F.Write(Format.Channels);
                F.Write(Format.SampleRate);
                F.Write(Format.BitsPerSample);
            }
            else
            {
                F.Write(0);
            }

            ErrorMessage = null;
            return true;
        }
    }
}
