/*
 * Reads a dictation through DiracWavAudioSourceProvider, with 0.5 as its last argument, until Read
 * returns 0. It then checks that the output is about half as long as the input, within 3200 bytes,
 * and that its zero-crossing rate over the first 12000 samples is within 10 percent of the
 * input's.
 */
using System;
using System.IO;
using System.Linq;
using TorbeVik.Voice.Base.Audio;
using TorbeVik.Voice.Base.AudioControl;
using TorbeVik.Voice.Base.Binder;
using Xunit;

namespace Tests.AudioControl
{
    public class DiracProviderTests
    {
        /// <summary>
        /// Counts sign changes between neighbouring two-byte samples. For samples = 12000 it checks
        /// 11999 pairs.
        /// </summary>
        private static int ZeroCrossings(byte[] pcm, int samples) =>
            Enumerable.Range(1, samples - 1).Count(i => (BitConverter.ToInt16(pcm, 2 * i - 2) < 0) != (BitConverter.ToInt16(pcm, 2 * i) < 0));

        [Fact]
        public void PitchKeepingPlaybackIsShorterAtTheSamePitch()
        {
            var format = new PCMAudioFormat(1, 16000, 16);
            byte[] pcm = Signal.Voice(16000, 2);
            var dictation = Signal.Dictation(pcm);

            var provider = new DiracWavAudioSourceProvider(dictation, 0, format, 0.5);
            var played = new MemoryStream();
            byte[] buffer = new byte[3200];
            int read;
            while ((read = provider.Read(buffer, 0, buffer.Length)) > 0)
                played.Write(buffer, 0, read);
            provider.Deinit();
            byte[] output = played.ToArray();

            Assert.InRange(output.Length, pcm.Length / 2 - 3200, pcm.Length / 2 + 3200);
            double rate(byte[] audio, int samples) => (double)ZeroCrossings(audio, samples) / samples;
            Assert.InRange(rate(output, 12000) / rate(pcm, 12000), 0.9, 1.1);
        }
    }
}
