/*
 * Runs AudioConverter and ConvertSource over whole signals from Signal.Voice and checks each
 * result in two ways: its length against the input, and its correlation with a copy of the input
 * reduced to the output's rate. Converter is the shared setup. It fails the test with LastError
 * when Init refuses the format pair, so every later assert runs on a converter that did
 * initialise. The error test works the other way round: it provokes one failure at a time and
 * reads LastErrorCode right after each call.
 */
using System.Linq;
using TorbeVik.Voice.AudioLib.SpeexNet;
using TorbeVik.Voice.Base.Audio;
using TorbeVik.Voice.Base.AudioControl;
using TorbeVik.Voice.Base.Binder;
using Xunit;

namespace Tests.AudioControl
{
    public class AudioConverterTests
    {
        private static readonly PCMAudioFormat Wide = new PCMAudioFormat(1, 16000, 16), Narrow = new PCMAudioFormat(1, 8000, 16);

        private static AudioConverter Converter(AudioFormat input, AudioFormat output)
        {
            var converter = new AudioConverter();
            Assert.True(converter.Init(input, output), converter.LastError);
            return converter;
        }

        [Fact]
        public void PcmIsResampledInBuffersArraysAndAtoms()
        {
            byte[] pcm = Signal.Voice(16000, 1);

            Assert.True(Converter(Wide, Narrow).Convert(pcm, pcm.Length, out byte[] array));
            // Going from 16 kHz to 8 kHz halves the byte count. The Where keeps bytes 0 and 1 of
            // every four, which is every second two-byte sample, so the reference has the same
            // rate as the output.
            Assert.Equal(pcm.Length / 2, array.Length);
            Assert.True(Signal.Correlation(pcm.Where((b, i) => i % 4 < 2).ToArray(), array, 100) > 0.9);

            // The buffer only has to be large enough for the output. The count written into it
            // must equal the length of the array form.
            byte[] buffer = new byte[20000];
            Assert.True(Converter(Wide, Narrow).Convert(pcm, pcm.Length, buffer, out int written));
            Assert.Equal(array.Length, written);

            // The input is cut into 100 atoms of 320 bytes each. The output format halves the rate
            // and doubles the channels, so each atom is expected to come back at 320 bytes again.
            var atoms = Enumerable.Range(0, 100).Select(i => new AudioAtom(pcm.Skip(i * 320).Take(320).ToArray(), Wide)).ToList();
            Assert.True(Converter(Wide, new PCMAudioFormat(2, 8000, 16)).Convert(atoms, out System.Collections.Generic.List<AudioAtom> stereo));
            Assert.Equal(100, stereo.Count);
            Assert.All(stereo, a => Assert.Equal(320, a.GetDataLength()));
        }

        [Fact]
        public void PcmGoesToSpeexAndBack()
        {
            byte[] pcm = Signal.Voice(32000, 0.5);
            var speex = new SpeexAudioFormat(SpeexContainer.Ogg, SpeexMode.SPEEX_MODEID_WB, 8, 5);

            // The 32 kHz input goes to Speex and then back to 16 kHz, so the decoded length is
            // half the input and the every-second-sample reference applies again. The lower
            // correlation bound of 0.7 leaves room for lossy coding.
            Assert.True(Converter(new PCMAudioFormat(1, 32000, 16), speex).Convert(pcm, pcm.Length, out byte[] compressed));
            Assert.True(Converter(speex, Wide).Convert(compressed, compressed.Length, out byte[] decoded));

            Assert.Equal(pcm.Length / 2, decoded.Length);
            Assert.True(Signal.Correlation(pcm.Where((b, i) => i % 4 < 2).ToArray(), decoded, 400) > 0.7);
        }

        [Fact]
        public void BadFormatsAndStatesAreReportedInLastError()
        {
            var converter = new AudioConverter();
            // A converter whose Init was never called refuses Convert and reports NotInitialized.
            Assert.False(converter.Convert(new byte[10], 10, out byte[] _));
            Assert.Equal((uint)AudioConverter.Errors.NotInitialized, converter.LastErrorCode);

            Assert.False(converter.Init(new PCMAudioFormat(1, 16000, 24), Narrow));
            Assert.Equal((uint)AudioConverter.Errors.FailedToInitializeResampler, converter.LastErrorCode);

            converter = Converter(Wide, Narrow);
            // The atom is tagged Narrow while the converter was set up for Wide input. Its format
            // is rejected, and LastError names the position of the atom in the list.
            Assert.False(converter.Convert(new[] { new AudioAtom(new byte[160], Narrow) }.ToList(), out byte[] _));
            Assert.Equal((uint)AudioConverter.Errors.InvalidInputFormat, converter.LastErrorCode);
            Assert.Contains("item 0", converter.LastError);

            converter = Converter(Wide, Wide);
            // Converting Wide to Wide keeps all 3200 bytes, which cannot fit into a 10-byte
            // buffer.
            Assert.False(converter.Convert(new byte[3200], 3200, new byte[10], out _));
            Assert.Equal((uint)AudioConverter.Errors.InsufficientOutputBufferSize, converter.LastErrorCode);

            converter = Converter(new SpeexAudioFormat(), Wide);
            // One hundred zero bytes are not a Speex stream, so decompression fails.
            Assert.False(converter.Convert(new byte[100], 100, out byte[] _));
            Assert.Equal((uint)AudioConverter.Errors.FailedToProcessSpeexDecomp, converter.LastErrorCode);
        }

        [Fact]
        public void ConvertSourceReadsADictationAtomByAtomInAnotherFormat()
        {
            byte[] pcm = Signal.Voice(16000, 0.5);
            var dictation = Signal.Dictation(pcm);

            var source = new ConvertSource(dictation, Narrow);
            // Each atom is converted to Narrow as it is read. Joined together, the atoms must hold
            // the whole input at half its byte count.
            byte[] converted = Enumerable.Range(0, source.GetAudioDataLen()).SelectMany(i => source.GetAudioData(i).GetData()).ToArray();

            Assert.Equal(50, source.GetAudioDataLen());
            Assert.Equal(pcm.Length / 2, converted.Length);
            Assert.True(Signal.Correlation(pcm.Where((b, i) => i % 4 < 2).ToArray(), converted, 100) > 0.9);
        }
    }
}
