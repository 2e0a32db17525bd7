/*
 * Decodes audio read from a .NET input stream with FFmpeg, resamples it into encoder-sized frames,
 * encodes them and writes the muxed result to a .NET output stream. Transcode drives the pipeline.
 * It opens the decoder and encoder and writes the container header. Then it loops: it reads and
 * decodes one frame, converts it into ResampledFrame until a whole encoder frame is ready, and
 * drains every packet the encoder yields into the output. The native FFmpeg contexts live in
 * fields shared by setup, Transcode and the cleanup methods. The read, seek and write callbacks
 * adapt the .NET streams to FFmpeg's I/O layer.
 */
using System;
using System.Collections.Generic;
using FFmpeg.AutoGen;
using System.IO;
using System.Runtime.InteropServices;

namespace Seldetix.FFMpeg
{
	public unsafe partial class FFTranscoder : IDisposable
	{
		/// <summary>
		/// Counts the samples sent to the encoder; each frame's pts is taken from it before it
		/// grows, so timestamps count samples from the start.
		/// </summary>
		public long SamplesWritten { get; private set; }

		private AVFormatContext* InFormatContext = null;
		private AVStream* InAVStream = null;

		private AVCodecContext* InContext = null;
		private AVCodec* InCodec = null;
		private AVFrame* InDecodedFrame = null;

		private AVIOContext* InReaderContext = null;
		private byte[] readbuff = new byte[IOBufferSize];

		/// <summary>
		/// These delegates must stay referenced while FFmpeg holds native function pointers made
		/// from them, or the callbacks would point at collected code.
		/// </summary>
		private avio_alloc_context_read_packet InReadCallbackDelegate;
		private avio_alloc_context_seek InSeekCallbackDelegate;

		AVCodec* OutCodec = null;
		AVCodecContext* OutContext = null;
		AVFormatContext* OutFormatContext = null;
		AVStream* OutAVStream = null;
		private AVIOContext* OutWriterContext;
		private avio_alloc_context_write_packet OutWriteCallbackDelegate;

		SwrContext* Resampler = null;
		AVFrame* ResampledFrame = null;


		private Stream inputStream;
		private Stream outputStream;

		public FFTranscoder(Stream inStream, Stream outStream)
		{
			inputStream = inStream;
			outputStream = outStream;
		}

		#region IDisposable Support
		private bool disposedValue = false;

		/// <summary>
		/// The disposedValue guard turns later calls into no-ops; cleanup runs from both Dispose
		/// and the finalizer because every resource here is native.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!disposedValue)
			{

				CleanupInput();
				CleanupOutput();
				CleanupResampler();

				disposedValue = true;
			}
		}

		~FFTranscoder() 
		{
			// Do not change this code. Put cleanup code in Dispose(bool disposing) above.
			Dispose(false);
		}

		public void Dispose()
		{
			// Do not change this code. Put cleanup code in Dispose(bool disposing) above.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion

		/// <summary>
		/// Fixes the decoder to 48 kHz mono signed 16-bit with 480-sample frames; a time base of
		/// 1/sample_rate makes timestamps count samples.
		/// </summary>
		private void SetupInput()
		{
			InContext->bit_rate = 96000;
			InContext->sample_rate = 48000;
			InContext->channels = 1;
			InContext->frame_size = 480;
			InContext->sample_fmt = AVSampleFormat.AV_SAMPLE_FMT_S16;
			InContext->channel_layout = ffmpeg.AV_CH_LAYOUT_MONO;
			InContext->channels = ffmpeg.av_get_channel_layout_nb_channels(ffmpeg.AV_CH_LAYOUT_MONO);
			InContext->time_base = new AVRational() { num = 1, den = InContext->sample_rate };
		}

		private void CleanupInput()
		{
			// Passing the field's address lets these free functions reset the field to null, so a
			// repeated cleanup finds nothing to free.
			fixed (AVFormatContext** pInFormatContext = &InFormatContext)
				ffmpeg.avformat_close_input(pInFormatContext);
			fixed (AVFrame** pInDecodedFrame = &InDecodedFrame)
				ffmpeg.av_frame_free(pInDecodedFrame);
			ffmpeg.avcodec_close(InContext);
			fixed (AVIOContext** pInReaderContext = &InReaderContext)
				ffmpeg.avio_context_free(pInReaderContext);

		}
		private void CleanupOutput()
		{
			ffmpeg.avcodec_close(OutContext);
			ffmpeg.avformat_free_context(OutFormatContext);
			fixed (AVIOContext** pOutWriterContext = &OutWriterContext)
				ffmpeg.avio_context_free(pOutWriterContext);
		}

		private void CleanupResampler()
		{
			fixed (AVFrame** pResampledFrame = &ResampledFrame)
				ffmpeg.av_frame_free(pResampledFrame);
			fixed (SwrContext** pResampler = &Resampler)
				ffmpeg.swr_free(pResampler);
		}

		/// <summary>
		/// The order matters: both codecs are opened and the header is written before any packet is
		/// muxed, and the resampler is set up before the loop uses it.
		/// </summary>
		public void Transcode()
		{
			CreateInput();
			FFExtensions.OrThrow(ffmpeg.avcodec_open2(InContext, InCodec, (AVDictionary**)null), false);

			SetupOutput();
			FFExtensions.OrThrow(ffmpeg.avcodec_open2(OutContext, OutCodec, null), false);
			AVDictionary* formopts = null;
			FFExtensions.OrThrow(ffmpeg.avformat_write_header(OutFormatContext, &formopts), false);

			SetupResampler();

			int i = 0;
			int reterr = 0;
			int encerr = 0;
			// Samples already in ResampledFrame, waiting for the rest of an encoder frame.
			int filled = 0;
			AVPacket* inpacket = ffmpeg.av_packet_alloc();
			AVPacket* outpacket = ffmpeg.av_packet_alloc();
			try
			{
				// Runs until the reader reports end of input or the encoder returns an unexpected
				// error.
				while (reterr == 0 && encerr == 0)
				{
					ffmpeg.av_init_packet(inpacket);
					try
					{
						// Reads packets until the decoder gives a frame, since EAGAIN means it
						// needs more input. The continue below jumps to this loop's test with
						// reterr still 0, so the loop ends and the check after it skips that
						// packet.
						do
						{
							reterr = ffmpeg.av_read_frame(InFormatContext, inpacket);
							if (reterr == ffmpeg.AVERROR_EOF)
								break;
							FFExtensions.OrThrow(reterr, true);
							if (inpacket->stream_index != InAVStream->index)
								continue;   //discard packets not from the stream we want
							FFExtensions.OrThrow(ffmpeg.avcodec_send_packet(InContext, inpacket), true);
							reterr = ffmpeg.avcodec_receive_frame(InContext, InDecodedFrame);
						} while (reterr == ffmpeg.AVERROR(ffmpeg.EAGAIN));
						if (reterr != ffmpeg.AVERROR_EOF)
							FFExtensions.OrThrow(reterr, true);
						if (inpacket->stream_index != InAVStream->index)
							continue;   //discard packets not from the stream we want
						// At end of input a null frame makes swr_convert_frame flush the samples
						// it still holds.
						var frame = (reterr == ffmpeg.AVERROR_EOF) ? (AVFrame*)null : InDecodedFrame;
						// Repeats while the resampler still buffers at least one encoder frame;
						// after the first pass frame is null, so it only drains.
						do
						{
							// Converts into the part of the encoder frame (mono, 16-bit) not filled
							// yet: swr_convert_frame takes nb_samples as its room and sets it to the
							// number it wrote.
							ResampledFrame->extended_data[0] += filled * sizeof(short);
							// Example: with frame_size 960 and filled 300, the pointer moves 600
							// bytes on and room is 660; if 480 samples are written, nb_samples
							// becomes 780 and, short of EOF, the loop breaks to fetch more input.
							ResampledFrame->nb_samples = OutContext->frame_size - filled;
							FFExtensions.OrThrow(ffmpeg.swr_convert_frame(Resampler, ResampledFrame, frame), false);
							ResampledFrame->extended_data[0] -= filled * sizeof(short);
							ResampledFrame->nb_samples += filled;
							filled = ResampledFrame->nb_samples;
							frame = null;
							// Only a whole encoder frame goes on, or at the end of the input what
							// is left.
							if (filled < OutContext->frame_size && reterr != ffmpeg.AVERROR_EOF)
								break;
							// A whole frame, or the tail at EOF, is sent; resetting filled makes
							// the next conversion start at the frame's beginning.
							filled = 0;
							ResampledFrame->pts = SamplesWritten;
							FFExtensions.OrThrow(ffmpeg.avcodec_send_frame(OutContext, ResampledFrame), true);

							SamplesWritten += ResampledFrame->nb_samples;
							var encoded = false;
							while (!encoded)
							{
								ffmpeg.av_init_packet(outpacket);
								outpacket->data = null;
								outpacket->size = 0;
								try
								{
									encerr = ffmpeg.avcodec_receive_packet(OutContext, outpacket);
									switch (encerr)
									{
										case 0:
											outpacket->stream_index = OutAVStream->index;
											FFExtensions.OrThrow(ffmpeg.av_write_frame(OutFormatContext, outpacket), true);
											// This continue restarts the while loop, after the
											// finally unrefs the packet, to drain more output.
											// EAGAIN means the encoder wants input, so encerr is
											// cleared to keep the outer loop running.
											continue;
										case int _ when encerr == ffmpeg.AVERROR(ffmpeg.EAGAIN):
											encoded = true;
											encerr = 0;
											break;
										default:
											FFExtensions.OrThrow(encerr, true);
											break;
									}
								}
								finally
								{
									ffmpeg.av_packet_unref(outpacket);
								}
							}
						} while (ffmpeg.swr_get_delay(Resampler, OutContext->sample_rate) >= OutContext->frame_size);
					}
					finally
					{
						ffmpeg.av_packet_unref(inpacket);
						ffmpeg.av_frame_unref(InDecodedFrame);
					}
					i++;
				}

				// The trailer is written only after the read loop has ended at end of input.
				FFExtensions.OrThrow(ffmpeg.av_write_trailer(OutFormatContext), true);
			}
			finally
			{
				ffmpeg.av_packet_free(&inpacket);
				ffmpeg.av_packet_free(&outpacket);
			}
		}


		/// <summary>
		/// Copies FFmpeg's native buffer into the output stream; returns the full size on success
		/// and -1 on any exception.
		/// </summary>
		private int avio_writePacket(void* opaque, byte* buff, int buffsize)
		{
			try
			{
				using(var stream = new UnmanagedMemoryStream(buff, buffsize))
				{
					stream.CopyTo(outputStream);
				}
			}
			catch
			{
				return -1;
			}
			return buffsize;
		}

		/// <summary>
		/// Reads at most the managed buffer's length, then copies the bytes read into FFmpeg's
		/// buffer; returns 0 on EndOfStreamException and -1 on any other exception.
		/// </summary>
		private int in_avio_readPacket(void* opaque, byte* buff, int buffsize)
		{
			var size = Math.Min(readbuff.Length, buffsize);
			try
			{
				size = inputStream.Read(readbuff, 0, size);
				Marshal.Copy(readbuff, 0, (IntPtr)buff, size);
			}
			catch (EndOfStreamException)
			{
				return 0;
			}
			catch
			{
				return -1;
			}
			return size;
		}


		/// <summary>
		/// Returns -1 for an unseekable stream and the length for AVSEEK_SIZE; otherwise the cast
		/// relies on SEEK_SET, SEEK_CUR and SEEK_END matching SeekOrigin's values 0, 1 and 2.
		/// </summary>
		private long in_avio_seek(void* opaque, long offset, int whence)
		{
			if (!inputStream.CanSeek)
				return -1;
			if (whence == ffmpeg.AVSEEK_SIZE)
			{
				try
				{
					return inputStream.Length;
				}
				catch { return -1; }
			}
			return inputStream.Seek(offset, (SeekOrigin)whence);
		}
	}
}
