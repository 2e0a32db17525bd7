using FFmpeg.AutoGen;

namespace Seldetix.FFMpeg
{
	/// <summary>
	/// Sets up what Transcode runs through: the input read by the AVIO callbacks, the Opus
	/// encoder in an Ogg container written by the write callback, and the resampler between them.
	/// </summary>
	public unsafe partial class FFTranscoder
	{
		private const int IOBufferSize = 4096;
		private const int OutSampleRate = 48000;

		/// <summary>
		/// Detects the input's format and takes its first audio stream and that stream's decoder.
		/// </summary>
		private void CreateInput()
		{
			InReadCallbackDelegate = in_avio_readPacket;
			InSeekCallbackDelegate = in_avio_seek;
			InReaderContext = ffmpeg.avio_alloc_context((byte*)ffmpeg.av_malloc(IOBufferSize), IOBufferSize, 0, null, InReadCallbackDelegate, null, InSeekCallbackDelegate);
			InFormatContext = ffmpeg.avformat_alloc_context();
			InFormatContext->pb = InReaderContext;
			fixed (AVFormatContext** pInFormatContext = &InFormatContext)
				ffmpeg.avformat_open_input(pInFormatContext, null, null, null).OrThrow();
			ffmpeg.avformat_find_stream_info(InFormatContext, null).OrThrow(true);

			for (int i = 0; i < InFormatContext->nb_streams && InAVStream == null; i++)
				if (InFormatContext->streams[i]->codecpar->codec_type == AVMediaType.AVMEDIA_TYPE_AUDIO)
					InAVStream = InFormatContext->streams[i];
			if (InAVStream == null)
				throw new FFmpegException("No audio stream in the input.");

			InCodec = ffmpeg.avcodec_find_decoder(InAVStream->codecpar->codec_id);
			if (InCodec == null)
				throw new FFmpegException("No decoder for the input's audio.");
			InContext = ffmpeg.avcodec_alloc_context3(InCodec);
			ffmpeg.avcodec_parameters_to_context(InContext, InAVStream->codecpar).OrThrow(true);
			// An input that names no channel layout (as plain WAV files) gets the usual one for its
			// channel count, so its frames and the resampler agree on it.
			if (InContext->channel_layout == 0)
				InContext->channel_layout = (ulong)ffmpeg.av_get_default_channel_layout(InContext->channels);
			InDecodedFrame = ffmpeg.av_frame_alloc();
		}

		/// <summary>
		/// Opus at 48 kHz, mono, in Ogg. The encoder is opened here, so the stream carries its header
		/// (the frame size, 960 samples, is the encoder's).
		/// </summary>
		private void SetupOutput()
		{
			OutWriteCallbackDelegate = avio_writePacket;
			OutWriterContext = ffmpeg.avio_alloc_context((byte*)ffmpeg.av_malloc(IOBufferSize), IOBufferSize, 1, null, null, OutWriteCallbackDelegate, null);
			fixed (AVFormatContext** pOutFormatContext = &OutFormatContext)
				ffmpeg.avformat_alloc_output_context2(pOutFormatContext, null, "ogg", null).OrThrow(true);
			OutFormatContext->pb = OutWriterContext;
			OutFormatContext->flags |= ffmpeg.AVFMT_FLAG_CUSTOM_IO;

			OutCodec = ffmpeg.avcodec_find_encoder(AVCodecID.AV_CODEC_ID_OPUS);
			if (OutCodec == null)
				throw new FFmpegException("No Opus encoder.");
			OutContext = ffmpeg.avcodec_alloc_context3(OutCodec);
			OutContext->sample_rate = OutSampleRate;
			OutContext->sample_fmt = AVSampleFormat.AV_SAMPLE_FMT_S16;
			OutContext->channel_layout = ffmpeg.AV_CH_LAYOUT_MONO;
			OutContext->channels = 1;
			OutContext->time_base = new AVRational { num = 1, den = OutSampleRate };
			if ((OutFormatContext->oformat->flags & ffmpeg.AVFMT_GLOBALHEADER) != 0)
				OutContext->flags |= ffmpeg.AV_CODEC_FLAG_GLOBAL_HEADER;
			ffmpeg.avcodec_open2(OutContext, OutCodec, null).OrThrow();

			OutAVStream = ffmpeg.avformat_new_stream(OutFormatContext, null);
			ffmpeg.avcodec_parameters_from_context(OutAVStream->codecpar, OutContext).OrThrow(true);
			OutAVStream->time_base = OutContext->time_base;
		}

		/// <summary>
		/// Converts decoded frames to the encoder's format, rate and layout, one encoder frame at a
		/// time. The first swr_convert_frame configures it from the decoded frame and ResampledFrame.
		/// </summary>
		private void SetupResampler()
		{
			Resampler = ffmpeg.swr_alloc();

			ResampledFrame = ffmpeg.av_frame_alloc();
			ResampledFrame->nb_samples = OutContext->frame_size;
			ResampledFrame->format = (int)OutContext->sample_fmt;
			ResampledFrame->channel_layout = OutContext->channel_layout;
			ResampledFrame->sample_rate = OutContext->sample_rate;
			ffmpeg.av_frame_get_buffer(ResampledFrame, 0).OrThrow();
		}
	}
}
