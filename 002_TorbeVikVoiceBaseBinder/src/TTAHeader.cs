/*
 * Holds the TTA file header fields shared by TTALoader and TTASaver, together with the stream
 * record type and the enum values the loader accepts for codec, XAML pack and stream content.
 */
using System;
using TorbeVik.Voice.Base.Audio;
using TorbeVik.Voice.Base.Helper;

namespace TorbeVik.Voice.Base.Binder
{
public class TTAHeader
{
    public int PocetZnacek;
    public int PocetSoundSession;
    public int PocetDatPoKonci;
    public int PocetDatPoHlavicce;
    public int VerzeSouboru;
    public int Rezerva;
    public AudioCodecType AudioCodec;
    public int CodecData;
    public XamlPackContent XamlPack;
    public int StreamCount;
    public int StreamRecSize;
    public StreamRec[] Streams;
    public int MetaInfoLength;

    public SerializableDictionary<string, string> MetaInfo;
    public byte[] RawMetaInfoData;

    /// <summary>
    /// Byte offset where the header ends and stream data begins.
    /// </summary>
    public int DataStart;

    /// <summary>
    /// One stream table entry of four Int32 fields. Offset and Length are byte positions in the
    /// file.
    /// </summary>
    public class StreamRec
    {
        public StreamContent Content;
        public int Type;
        public int Offset;
        public int Length;
    }

    public enum AudioCodecType
    {
        None = 0,
        Speex = 1
    }
    public enum StreamContent
    {
        None = 0,
        Text = 1,
        Audio = 2
    }
    public enum XamlPackContent
    {
        None = 0,
        XamlPack = 1
    }

}
}
