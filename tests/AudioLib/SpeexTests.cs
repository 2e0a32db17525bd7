/*
 * Tests the SpeexNet wrappers directly: the one-call Speex.Encode and Speex.Decode in each mode,
 * then the SpeexComp, SpeexDecomp and Resampler objects. Return codes are the contract: 0 means
 * success, and the tests fix the exact negative codes for a repeated Init, input that is too short
 * and truncated containers. Lengths are checked exactly wherever whole frames determine them.
 * Correlation is used only where lossy coding changes the sample values.
 */
using System;
using System.Linq;
using TorbeVik.Voice.AudioLib.SpeexNet;
using Xunit;

namespace Tests.AudioLib
{
    public class SpeexTests
    {
        [Fact]
        public void EncodedSpeechDecodesToTheSameLengthAndShapeInEveryMode()
        {
            // Each Speex mode is paired with its sample rate: narrowband at 8000 Hz, wideband at
            // 16000 Hz and ultra-wideband at 32000 Hz.
            foreach (var (mode, rate) in new[] { (SpeexMode.SPEEX_MODEID_NB, 8000), (SpeexMode.SPEEX_MODEID_WB, 16000), (SpeexMode.SPEEX_MODEID_UWB, 32000) })
            {
                // 1.234 s is not a whole number of 20 ms frames, yet the decoded output must come
                // back at exactly the input length.
                byte[] pcm = Signal.Voice(rate, 1.234);

                Assert.Equal(0, Speex.Encode(pcm, mode, 8, 5, out byte[] compressed));
                Assert.True(compressed.Length < pcm.Length / 4);
                Assert.Equal(0, Speex.Decode(compressed, out byte[] decoded, out SpeexMode detected));

                Assert.Equal(mode, detected);
                Assert.Equal(pcm.Length, decoded.Length);
                // rate / 50 is the number of samples in 20 ms, for example 320 at 16000 Hz.
                Assert.True(Signal.Correlation(pcm, decoded, rate / 50) > 0.7);
            }
        }

        [Fact]
        public void DecodingSplitsIntoWholeChunksAndRejectsOtherData()
        {
            Speex.Encode(Signal.Voice(16000, 0.5), SpeexMode.SPEEX_MODEID_WB, 4, 2, out byte[] compressed);

            // Decoded audio is returned in 3000-byte chunks, and only whole chunks are kept. 16000
            // / 3000 gives 5 chunks, or 15000 bytes; the remainder is dropped.
            Assert.Equal(0, Speex.Decode(compressed, out byte[][] chunks, 3000));
            Assert.Equal(16000 / 3000, chunks.Length);
            Assert.All(chunks, c => Assert.Equal(3000, c.Length));
            Assert.NotEqual(0, Speex.Decode(new byte[100], out byte[] _));
        }

        [Fact]
        public void PacketsBuiltAtOnceOrPieceByPieceAreTheSameAndDecode()
        {
            byte[] pcm = Signal.Voice(16000, 0.1);
            using (var comp = new SpeexComp())
            using (var pieces = new SpeexComp())
            using (var decomp = new SpeexDecomp())
            {
                Assert.Equal(0, comp.Init(SpeexMode.SPEEX_MODEID_WB, 8, 5));
                pieces.Init(SpeexMode.SPEEX_MODEID_WB, 8, 5);
                // Calling Init a second time on the same SpeexComp returns -5.
                Assert.Equal(-5, comp.Init(SpeexMode.SPEEX_MODEID_WB, 8, 5));
                // 640 bytes is 320 two-byte samples, which is one 20 ms wideband frame.
                Assert.Equal(640, comp.BufferSize);
                Assert.Equal(27800, comp.BitRate);
                byte[] packet = null;
                Assert.Equal(0, comp.Packet(pcm, ref packet, out int packetLength));

                // Byte 1000 is not a frame boundary, since it is 1.5625 frames of 640 bytes.
                // Writing the pieces must still give the same packet as one Packet call, so the
                // partial frame has to carry over to the next Packet_Add.
                pieces.Packet_Add(pcm, 0, 1000);
                pieces.Packet_Add(pcm, 1000, pcm.Length - 1000);
                byte[] added = null;
                pieces.Packet_Write(ref added, out int addedLength);
                Assert.Equal(packet.Take(packetLength), added.Take(addedLength));

                Assert.Equal(0, decomp.Init(SpeexMode.SPEEX_MODEID_WB));
                byte[] decoded = null;
                Assert.Equal(0, decomp.Packet(packet, 0, packetLength, ref decoded, out int decodedLength));
                // Only whole frames are decoded. For 3300 input bytes, for example, 3300 / 640 *
                // 640 = 3200.
                Assert.Equal(pcm.Length / 640 * 640, decodedLength);
                // 100 bytes are fewer than one 640-byte frame, so Packet returns -1.
                Assert.Equal(-1, comp.Packet(pcm, 0, 100, ref packet, 0, out _));
            }
        }

        [Fact]
        public void FlashAndGroupOfFramesContainersDecodeTheirFrames()
        {
            byte[] pcm = Signal.Voice(8000, 0.06);
            using (var comp = new SpeexComp())
            using (var decomp = new SpeexDecomp())
            {
                comp.Init(SpeexMode.SPEEX_MODEID_NB, 8, 5);
                decomp.Init(SpeexMode.SPEEX_MODEID_NB);
                // Three narrowband frames of 320 bytes, 160 samples each, are encoded separately.
                var frames = Enumerable.Range(0, 3).Select(i =>
                {
                    byte[] frame = null;
                    comp.Packet(pcm, i * 320, 320, ref frame, 0, out int length);
                    return frame.Take(length).ToArray();
                }).ToArray();
                int size = frames[0].Length;
                // The group-of-frames data built here is the frame count and the frame size as
                // 4-byte ints in BitConverter's byte order, followed by the frames back to back.
                // The size is taken from the first frame, so the three frames are assumed to be
                // equal in length.
                byte[] gof = BitConverter.GetBytes(3).Concat(BitConverter.GetBytes(size)).Concat(frames.SelectMany(f => f)).ToArray();
                // The Flash data is one leading byte followed by a single frame.
                byte[] flash = new byte[] { 0xB2 }.Concat(frames[0]).ToArray();

                byte[] output = null;
                Assert.Equal(0, decomp.GOF(gof, ref output, out int gofLength));
                Assert.Equal(3 * 320, gofLength);
                Assert.Equal(0, decomp.Flash(flash, ref output, out int flashLength));
                Assert.Equal(320, flashLength);
                // Data one byte short of the declared frames, or empty Flash data, gives -3.
                Assert.Equal(-3, decomp.GOF(gof.Take(gof.Length - 1).ToArray(), ref output, out _));
                Assert.Equal(-3, decomp.Flash(new byte[0], ref output, out _));
            }
        }

        [Fact]
        public void ResamplerChangesRateChannelsAndWidth()
        {
            byte[] pcm = Signal.Voice(16000, 0.5);
            using (var resampler = new Resampler())
            {
                Assert.Equal(0, resampler.Init(1, 16, 16000, 2, 8, 8000, 3));
                // Calling Init a second time on the same Resampler returns -2.
                Assert.Equal(-2, resampler.Init(1, 16, 16000, 2, 8, 8000, 3));
                // The buffer gives two bytes to each of the 5000 output samples, one 8-bit byte
                // per channel for two channels. inSamples and outSamples go in as capacities and
                // come back as the counts used.
                byte[] output = new byte[5000 * 2];
                int inSamples = 8000, outSamples = 5000;

                Assert.Equal(0, resampler.Process(pcm, ref inSamples, output, ref outSamples));

                Assert.Equal(8000, inSamples);
                // 8000 input samples at half the rate give at most 4000 output samples; the range
                // accepts up to ten fewer.
                Assert.InRange(outSamples, 3990, 4000);
                // Bytes 2000 and 2001 are the two channels of one output sample, so equal values
                // show the mono input copied to both channels.
                Assert.Equal(output[2000], output[2001]);
            }
            // An input with three channels is refused at Init.
            Assert.NotEqual(0, new Resampler().Init(3, 16, 16000, 1, 16, 8000, 3));
        }
    }
}
