/*
 * Converts audio files with AudioConverter or ConvertSource and writes the result as WAV. A WAV
 * input is read whole into memory as PCM. It is then either resampled to the given rate, keeping
 * its channels and bits, or encoded to Ogg Speex and decoded back to the codec's uncompressed
 * format. A .tta dictation is split, and its audio is read atom by atom as 16-bit mono at the
 * given rate. The exit code is 2 for wrong usage and 1 for a failed load or conversion.
 */
using System;
using System.IO;
using NAudio.Wave;
using TorbeVik.Voice.AudioLib.SpeexNet;
using TorbeVik.Voice.Base.Audio;
using TorbeVik.Voice.Base.AudioControl;
using TorbeVik.Voice.Base.Binder;

namespace Examples
{
    /// <summary>
    /// convert IN.wav OUT.wav RATE: PCM to another rate. convert IN.wav OUT.wav speex: to Speex
    /// (the mode of the input's rate, wideband otherwise) and back. convert IN.tta OUT.wav RATE: a
    /// dictation read atom by atom through ConvertSource.
    /// </summary>
    static class Convert
    {
        public static int Run(string[] args)
        {
            if (args.Length != 4)
            {
                Console.Error.WriteLine("usage: convert IN.wav|IN.tta OUT.wav RATE|speex");
                return 2;
            }
            // A .tta input only accepts a rate; "speex" would make int.Parse throw here.
            if (args[1].EndsWith(".tta")) return Dictation(args[1], args[2], int.Parse(args[3]));

            PCMAudioFormat inFormat;
            byte[] pcm;
            using (var wav = new WaveFileReader(args[1]))
            {
                inFormat = new PCMAudioFormat(wav.WaveFormat.Channels, wav.WaveFormat.SampleRate, wav.WaveFormat.BitsPerSample);
                // The buffer is sized by wav.Length, the byte length of the file's PCM data.
                pcm = new byte[wav.Length];
                wav.Read(pcm, 0, pcm.Length);
            }
            Console.WriteLine($"{args[1]}: {pcm.Length} bytes, {inFormat.Bytes2Sec(pcm.Length):0.000} s at {inFormat.SampleRate} Hz");

            byte[] result;
            PCMAudioFormat outFormat;
            if (args[3] == "speex")
            {
                // The mode follows the input rate: 8000 Hz gives narrowband, 32000 gives
                // ultra-wideband, and any other rate, such as 16000 or 44100, gives wideband.
                var mode = inFormat.SampleRate == 8000 ? SpeexMode.SPEEX_MODEID_NB : inFormat.SampleRate == 32000 ? SpeexMode.SPEEX_MODEID_UWB : SpeexMode.SPEEX_MODEID_WB;
                var speex = new SpeexAudioFormat(SpeexContainer.Ogg, mode, 8, 5);
                if (!Run(inFormat, speex, pcm, out byte[] compressed)) return 1;
                Console.WriteLine($"speex {mode}: {compressed.Length} bytes");
                // The output WAV takes the decoder's format, speex.Uncompressed, rather than the
                // input's format.
                outFormat = speex.Uncompressed;
                if (!Run(speex, outFormat, compressed, out result)) return 1;
            }
            else
            {
                // Only the rate changes. For example, "convert a.wav b.wav 8000" on a 16 kHz
                // stereo 16-bit file gives 8 kHz stereo 16-bit.
                outFormat = new PCMAudioFormat(inFormat.Channels, int.Parse(args[3]), inFormat.BitsPerSample);
                if (!Run(inFormat, outFormat, pcm, out result)) return 1;
            }
            Write(args[2], outFormat, result);
            return 0;
        }

        /// <summary>
        /// Init runs, then Convert. If either fails, the converter's error is printed, and result
        /// is set to null because an out parameter must be assigned before returning.
        /// </summary>
        static bool Run(AudioFormat inFormat, AudioFormat outFormat, byte[] data, out byte[] result)
        {
            var converter = new AudioConverter();
            if (converter.Init(inFormat, outFormat) && converter.Convert(data, data.Length, out result))
                return true;
            Console.WriteLine($"Error {converter.LastErrorCode}: {converter.LastError}");
            result = null;
            return false;
        }

        static int Dictation(string ttaFile, string wavFile, int rate)
        {
            var dictation = new BasicAudioAtomStringManager();
            if (!dictation.Load(ttaFile, out string error, new ProgressInfo((IProgressInfoChanged)null)))
            {
                Console.WriteLine("Error: " + error);
                return 1;
            }
            dictation.Split(out var audio, out _);
            var format = new PCMAudioFormat(1, rate, 16);
            // ConvertSource gives the audio in the target format one atom at a time. AtomBytes
            // bytes of each atom go to the stream, so the PCM length is the atom count times
            // AtomBytes.
            var source = new ConvertSource((IAudioSource)audio, format);
            var pcm = new MemoryStream();
            for (int i = 0; i < source.GetAudioDataLen(); i++)
                pcm.Write(source.GetAudioData(i).GetData(), 0, format.AtomBytes);
            Write(wavFile, format, pcm.ToArray());
            return 0;
        }

        static void Write(string wavFile, PCMAudioFormat format, byte[] pcm)
        {
            // NAudio's WaveFormat takes rate, bits and channels, while PCMAudioFormat is built
            // with channels first.
            using (var wav = new WaveFileWriter(wavFile, new WaveFormat(format.SampleRate, format.BitsPerSample, format.Channels)))
                wav.Write(pcm, 0, pcm.Length);
            Console.WriteLine($"{wavFile}: {pcm.Length} bytes, {format.Bytes2Sec(pcm.Length):0.000} s at {format.SampleRate} Hz");
        }
    }
}
