/*
 * Transcodes generated WAV, an MP3 resource and its own output from stream to stream through
 * FFTranscoder. It checks that the result is Ogg Opus with the expected number of 48 kHz samples.
 * The static constructor initializes FFmpeg once before any test runs, and Transcode returns both
 * the written bytes and the transcoder's sample count. Further tests cover the log callback, the
 * error code checks and input that fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Seldetix.FFMpeg;
using Xunit;
using FF = Seldetix.FFMpeg.FFmpeg;

namespace Tests.FFMpeg
{
    public class TranscoderTests
    {
        static TranscoderTests()
        {
            FF.InitFFMpeg();
        }

        private static byte[] Wav(int rate, double seconds)
        {
            byte[] pcm = Signal.Voice(rate, seconds);
            // Builds a mono 16-bit PCM WAV: a 44-byte RIFF header whose size field is 36 plus the
            // data length, with a byte rate of rate × 2 and a block align of 2, followed by the
            // samples.
            var wav = new MemoryStream();
            var w = new BinaryWriter(wav);
            w.Write(Encoding.ASCII.GetBytes("RIFF")); w.Write(36 + pcm.Length); w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
            w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(rate); w.Write(rate * 2); w.Write((short)2); w.Write((short)16);
            w.Write(Encoding.ASCII.GetBytes("data")); w.Write(pcm.Length); w.Write(pcm);
            return wav.ToArray();
        }

        private static (byte[] output, long samples) Transcode(byte[] input)
        {
            var output = new MemoryStream();
            using (var transcoder = new FFTranscoder(new MemoryStream(input), output))
            {
                transcoder.Transcode();
                return (output.ToArray(), transcoder.SamplesWritten);
            }
        }

        /// <summary>
        /// Both markers must appear in the first 100 bytes: the Ogg page tag and the Opus header
        /// packet.
        /// </summary>
        private static bool IsOggOpus(byte[] data) => Encoding.ASCII.GetString(data.Take(100).ToArray()).Contains("OggS") && Encoding.ASCII.GetString(data.Take(100).ToArray()).Contains("OpusHead");

        [Fact]
        public void WavAndOtherFormatsBecomeOpusAt48kHz()
        {
            var (opus, samples) = Transcode(Wav(16000, 1.5));
            Assert.True(IsOggOpus(opus));
            // 1.5 s at 48 kHz is 72000 samples. The tolerance of 960 is one 20 ms frame at that
            // rate, and the second pass, which starts from Opus, allows 2000.
            Assert.InRange(samples, 72000 - 960, 72000 + 960);

            var (again, samplesAgain) = Transcode(opus);
            Assert.True(IsOggOpus(again));
            Assert.InRange(samplesAgain, 72000 - 2000, 72000 + 2000);
        }

        [Fact]
        public void InputStartingWithAShortFrameDecodesToItsLength()
        {
            // 1 s of 16 kHz MP3, whose first decoded frame is short (the encoder's delay is cut).
            var (opus, _) = Transcode(File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FFMpeg", "tone.mp3")));

            // Decoding the output again counts the audio it holds.
            var (_, decoded) = Transcode(opus);
            Assert.InRange(decoded, 48000 - 960, 48000 + 960);
        }

        [Fact]
        public void LogLinesReachTheCallbackAtTheChosenLevel()
        {
            var lines = new List<string>();
            // Each line is stored prefixed with its level name, which the assertions below match
            // with StartsWith. The list is locked while lines are added.
            FF.LogCallback += (line, level) => { lock (lines) lines.Add(level + " " + line); };
            FF.OverrideFFMpegLogging();
            FF.LogLevel = FF.FFLogLevel.AV_LOG_WARNING;
            Assert.Equal(FF.FFLogLevel.AV_LOG_WARNING, FF.LogLevel);

            Transcode(Wav(8000, 0.2));

            // At warning level the libopus warning gets through, but no verbose line does.
            Assert.Contains(lines, l => l.StartsWith("AV_LOG_WARNING") && l.Contains("libopus"));
            Assert.DoesNotContain(lines, l => l.StartsWith("AV_LOG_VERBOSE"));
        }

        [Fact]
        public void ErrorCodesThrowWithFFmpegsMessage()
        {
            // A negative code throws with FFmpeg's text for it, -22 being -EINVAL. A positive code
            // throws unless true is passed, and zero does not throw.
            Assert.Equal("Invalid argument", Assert.Throws<FFmpegException>(() => (-22).OrThrow()).Message);
            Assert.Throws<FFmpegException>(() => 5.OrThrow());
            5.OrThrow(true);
            0.OrThrow();
        }

        [Fact]
        public void InputThatIsNotAudioGivesNoOutput()
        {
            var output = new MemoryStream();
            using (var transcoder = new FFTranscoder(new MemoryStream(Encoding.ASCII.GetBytes(new string('x', 5000))), output))
                Assert.Throws<FFmpegException>(() => transcoder.Transcode());
            // Nothing is written when the input is not audio.
            Assert.Equal(0, output.Length);

            // A MemoryStream over a fixed 4000-byte array cannot grow, so writing the output fails
            // and surfaces as an FFmpegException.
            using (var transcoder = new FFTranscoder(new MemoryStream(Wav(16000, 1.5)), new MemoryStream(new byte[4000])))
                Assert.Throws<FFmpegException>(() => transcoder.Transcode());
        }
    }
}
