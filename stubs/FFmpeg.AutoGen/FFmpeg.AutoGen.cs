// Stand-in for the FFmpeg.AutoGen binding (the served 7.1.1 fits neither Seldetix.FFMpeg nor
// Debian's FFmpeg 5.1): the members Seldetix.FFMpeg calls, bound to Debian 12's FFmpeg 5.1
// libraries (libavutil57, libavcodec59, libavformat59, libswresample4). Structs hold only the
// fields the code touches, at the offsets of Debian's headers, which are the same on x86_64 and
// arm64. av_register_all and avcodec_register_all have done nothing since FFmpeg 4.0 and are gone
// from 5.x, so they do nothing here either.
using System;
using System.Runtime.InteropServices;

namespace FFmpeg.AutoGen
{
    /// <summary>
    /// Only audio is named here. FFmpeg.AutoGen's enum also has AVMEDIA_TYPE_VIDEO = 0 and the
    /// other types, so a video stream's codec_type is an unnamed 0 in this stub.
    /// </summary>
    public enum AVMediaType { AVMEDIA_TYPE_AUDIO = 1 }

    /// <summary>
    /// Only four packed formats are named, unlike FFmpeg.AutoGen, which names every format. Planar
    /// ones such as AV_SAMPLE_FMT_FLTP (8) come through as unnamed values.
    /// </summary>
    public enum AVSampleFormat { AV_SAMPLE_FMT_NONE = -1, AV_SAMPLE_FMT_U8 = 0, AV_SAMPLE_FMT_S16 = 1, AV_SAMPLE_FMT_S32 = 2, AV_SAMPLE_FMT_FLT = 3 }

    public enum AVCodecID { AV_CODEC_ID_OPUS = 86076 }

    public struct AVRational
    {
        public int num;
        public int den;
    }

    public struct AVDictionary { }
    public struct AVCodec { }
    public struct SwrContext { }
    public struct AVIOContext { }

    [StructLayout(LayoutKind.Explicit)]
    public unsafe struct AVOutputFormat
    {
        [FieldOffset(44)] public int flags;
    }

    [StructLayout(LayoutKind.Explicit)]
    public unsafe struct AVFormatContext
    {
        [FieldOffset(16)] public AVOutputFormat* oformat;
        [FieldOffset(32)] public AVIOContext* pb;
        [FieldOffset(44)] public uint nb_streams;
        [FieldOffset(48)] public AVStream** streams;
        [FieldOffset(96)] public int flags;
    }

    [StructLayout(LayoutKind.Explicit)]
    public unsafe struct AVStream
    {
        [FieldOffset(0)] public int index;
        [FieldOffset(16)] public AVRational time_base;
        [FieldOffset(208)] public AVCodecParameters* codecpar;
    }

    [StructLayout(LayoutKind.Explicit)]
    public struct AVCodecParameters
    {
        [FieldOffset(0)] public AVMediaType codec_type;
        [FieldOffset(4)] public AVCodecID codec_id;
    }

    [StructLayout(LayoutKind.Explicit)]
    public struct AVCodecContext
    {
        [FieldOffset(56)] public long bit_rate;
        [FieldOffset(76)] public int flags;
        [FieldOffset(100)] public AVRational time_base;
        [FieldOffset(352)] public int sample_rate;
        [FieldOffset(356)] public int channels;
        [FieldOffset(360)] public AVSampleFormat sample_fmt;
        [FieldOffset(364)] public int frame_size;
        [FieldOffset(384)] public ulong channel_layout;
    }

    [StructLayout(LayoutKind.Explicit)]
    public unsafe struct AVFrame
    {
        [FieldOffset(96)] public byte** extended_data;
        [FieldOffset(112)] public int nb_samples;
        [FieldOffset(116)] public int format;
        [FieldOffset(136)] public long pts;
        [FieldOffset(208)] public int sample_rate;
        [FieldOffset(216)] public ulong channel_layout;
    }

    [StructLayout(LayoutKind.Explicit)]
    public unsafe struct AVPacket
    {
        [FieldOffset(24)] public byte* data;
        [FieldOffset(32)] public int size;
        [FieldOffset(36)] public int stream_index;
    }

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public unsafe delegate int avio_alloc_context_read_packet(void* opaque, byte* buf, int buf_size);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public unsafe delegate int avio_alloc_context_write_packet(void* opaque, byte* buf, int buf_size);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public unsafe delegate long avio_alloc_context_seek(void* opaque, long offset, int whence);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public unsafe delegate void av_log_set_callback_callback(void* p0, int level, [MarshalAs(UnmanagedType.LPStr)] string format, byte* vl);

    public static unsafe class ffmpeg
    {
        /// <summary>
        /// The libraries are bound by fixed sonames through DllImport and found by the system
        /// loader; FFmpeg.AutoGen's ffmpeg.RootPath setting has no counterpart here.
        /// </summary>
        private const string avutil = "libavutil.so.57", avcodec = "libavcodec.so.59", avformat = "libavformat.so.59", swresample = "libswresample.so.4";

        public const int EAGAIN = 11;
        public const int AVSEEK_SIZE = 0x10000;
        public const int AV_CODEC_FLAG_GLOBAL_HEADER = 1 << 22;
        public const int AVFMT_GLOBALHEADER = 0x0040;
        public const int AVFMT_FLAG_CUSTOM_IO = 0x0080;
        public const ulong AV_CH_LAYOUT_MONO = 0x4;
        /// <summary>FFERRTAG('E','O','F',' ').</summary>
        public static readonly int AVERROR_EOF = -('E' | 'O' << 8 | 'F' << 16 | ' ' << 24);

        public static int AVERROR(int error) => -error;

        public static void av_register_all() { }
        public static void avcodec_register_all() { }

        [DllImport(avutil)] public static extern int av_strerror(int errnum, byte* errbuf, ulong errbuf_size);
        [DllImport(avutil)] public static extern int av_log_get_level();
        [DllImport(avutil)] public static extern void av_log_set_level(int level);
        [DllImport(avutil)] public static extern void av_log_set_callback(av_log_set_callback_callback callback);
        [DllImport(avutil)] public static extern void av_log_format_line(void* ptr, int level, [MarshalAs(UnmanagedType.LPStr)] string fmt, byte* vl, byte* line, int line_size, int* print_prefix);
        [DllImport(avutil)] public static extern int av_get_channel_layout_nb_channels(ulong channel_layout);
        [DllImport(avutil)] public static extern long av_get_default_channel_layout(int nb_channels);
        [DllImport(avutil)] public static extern void* av_malloc(ulong size);
        [DllImport(avutil)] public static extern AVFrame* av_frame_alloc();
        [DllImport(avutil)] public static extern void av_frame_free(AVFrame** frame);
        [DllImport(avutil)] public static extern void av_frame_unref(AVFrame* frame);
        [DllImport(avutil)] public static extern int av_frame_get_buffer(AVFrame* frame, int align);

        [DllImport(avcodec)] public static extern AVCodec* avcodec_find_decoder(AVCodecID id);
        [DllImport(avcodec)] public static extern AVCodec* avcodec_find_encoder(AVCodecID id);
        [DllImport(avcodec)] public static extern AVCodecContext* avcodec_alloc_context3(AVCodec* codec);
        [DllImport(avcodec)] public static extern int avcodec_parameters_to_context(AVCodecContext* codec, AVCodecParameters* par);
        [DllImport(avcodec)] public static extern int avcodec_parameters_from_context(AVCodecParameters* par, AVCodecContext* codec);
        [DllImport(avcodec)] public static extern int avcodec_open2(AVCodecContext* avctx, AVCodec* codec, AVDictionary** options);
        [DllImport(avcodec)] public static extern int avcodec_close(AVCodecContext* avctx);
        [DllImport(avcodec)] public static extern int avcodec_send_packet(AVCodecContext* avctx, AVPacket* avpkt);
        [DllImport(avcodec)] public static extern int avcodec_receive_frame(AVCodecContext* avctx, AVFrame* frame);
        [DllImport(avcodec)] public static extern int avcodec_send_frame(AVCodecContext* avctx, AVFrame* frame);
        [DllImport(avcodec)] public static extern int avcodec_receive_packet(AVCodecContext* avctx, AVPacket* avpkt);
        [DllImport(avcodec)] public static extern AVPacket* av_packet_alloc();
        [DllImport(avcodec)] public static extern void av_init_packet(AVPacket* pkt);
        [DllImport(avcodec)] public static extern void av_packet_unref(AVPacket* pkt);
        [DllImport(avcodec)] public static extern void av_packet_free(AVPacket** pkt);

        [DllImport(avformat)] public static extern int avformat_network_init();
        [DllImport(avformat)] public static extern AVFormatContext* avformat_alloc_context();
        [DllImport(avformat)] public static extern int avformat_alloc_output_context2(AVFormatContext** ctx, AVOutputFormat* oformat, [MarshalAs(UnmanagedType.LPStr)] string format_name, [MarshalAs(UnmanagedType.LPStr)] string filename);
        [DllImport(avformat, EntryPoint = "avio_alloc_context")] private static extern AVIOContext* avio_alloc_context_native(byte* buffer, int buffer_size, int write_flag, void* opaque, avio_alloc_context_read_packet read_packet, avio_alloc_context_write_packet write_packet, avio_alloc_context_seek seek);
        [DllImport(avformat, EntryPoint = "avio_context_free")] private static extern void avio_context_free_native(AVIOContext** s);

        /// <summary>
        /// Up to FFmpeg 4.4 a read callback ended the stream by returning 0; FFmpeg 5.1 takes only
        /// AVERROR_EOF and reads again on 0, so the callback is wrapped to keep the older meaning.
        /// The wrapper lives until the context is freed.
        /// </summary>
        public static AVIOContext* avio_alloc_context(byte* buffer, int buffer_size, int write_flag, void* opaque, avio_alloc_context_read_packet read_packet, avio_alloc_context_write_packet write_packet, avio_alloc_context_seek seek)
        {
            avio_alloc_context_read_packet read = null;
            if (read_packet != null)
                read = (o, buf, size) => { int n = read_packet(o, buf, size); return n == 0 ? AVERROR_EOF : n; };
            var context = avio_alloc_context_native(buffer, buffer_size, write_flag, opaque, read, write_packet, seek);
            // The wrapper is a new delegate the caller never holds, so this map is what keeps it
            // from being garbage-collected while native code can still call it. write_packet and
            // seek are the caller's own delegates, and the caller must keep them alive.
            lock (readWrappers) readWrappers[(IntPtr)context] = read;
            return context;
        }

        public static void avio_context_free(AVIOContext** s)
        {
            lock (readWrappers) readWrappers.Remove((IntPtr)(*s));
            avio_context_free_native(s);
        }

        private static readonly System.Collections.Generic.Dictionary<IntPtr, avio_alloc_context_read_packet> readWrappers = new System.Collections.Generic.Dictionary<IntPtr, avio_alloc_context_read_packet>();
        /// <summary>
        /// fmt is an untyped pointer here, where FFmpeg.AutoGen takes an AVInputFormat*.
        /// </summary>
        [DllImport(avformat)] public static extern int avformat_open_input(AVFormatContext** ps, [MarshalAs(UnmanagedType.LPStr)] string url, void* fmt, AVDictionary** options);
        [DllImport(avformat)] public static extern int avformat_find_stream_info(AVFormatContext* ic, AVDictionary** options);
        [DllImport(avformat)] public static extern void avformat_close_input(AVFormatContext** s);
        [DllImport(avformat)] public static extern void avformat_free_context(AVFormatContext* s);
        [DllImport(avformat)] public static extern AVStream* avformat_new_stream(AVFormatContext* s, AVCodec* c);
        [DllImport(avformat)] public static extern int avformat_write_header(AVFormatContext* s, AVDictionary** options);
        [DllImport(avformat)] public static extern int av_read_frame(AVFormatContext* s, AVPacket* pkt);
        [DllImport(avformat)] public static extern int av_write_frame(AVFormatContext* s, AVPacket* pkt);
        [DllImport(avformat)] public static extern int av_write_trailer(AVFormatContext* s);

        [DllImport(swresample)] public static extern SwrContext* swr_alloc();
        [DllImport(swresample)] public static extern void swr_free(SwrContext** s);
        [DllImport(swresample)] public static extern int swr_convert_frame(SwrContext* swr, AVFrame* output, AVFrame* input);
        [DllImport(swresample)] public static extern long swr_get_delay(SwrContext* s, long @base);
    }
}
