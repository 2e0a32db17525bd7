using System;
using System.Linq;
using TorbeVik.Voice.Base.Audio;
using TorbeVik.Voice.Base.Binder;

namespace Tests
{
    /// <summary>
    /// Test audio: 16-bit mono PCM, a voiced tone whose loudness rises and falls.
    /// </summary>
    static class Signal
    {
        public static byte[] Voice(int rate, double seconds)
        {
            return Enumerable.Range(0, (int)(rate * seconds))
                .Select(i => (double)i / rate)
                .Select(t => (short)(6000 * (1.2 + Math.Sin(2 * Math.PI * 3 * t)) * (Math.Sin(2 * Math.PI * 220 * t) + 0.5 * Math.Sin(2 * Math.PI * 660 * t))))
                .SelectMany(BitConverter.GetBytes).ToArray();
        }

        /// <summary>
        /// The PCM as a one-part dictation of 16 kHz mono atoms.
        /// </summary>
        public static BasicAudioAtomManager Dictation(byte[] pcm)
        {
            var format = new PCMAudioFormat(1, 16000, 16);
            var dictation = new BasicAudioAtomManager();
            dictation.AddPart(Enumerable.Range(0, pcm.Length / 320).Select(i => new AudioAtom(pcm.Skip(i * 320).Take(320).ToArray(), format)).ToList());
            return dictation;
        }

        /// <summary>
        /// Highest correlation of b with a, b delayed by up to maxDelay samples.
        /// </summary>
        public static double Correlation(byte[] a, byte[] b, int maxDelay)
        {
            double[] x = Samples(a), y = Samples(b);
            return Enumerable.Range(0, maxDelay).Max(d =>
            {
                int n = Math.Min(x.Length, y.Length - d);
                double sx = 0, sy = 0, sxy = 0, sxx = 0, syy = 0;
                for (int i = 0; i < n; i++)
                {
                    sx += x[i]; sy += y[i + d]; sxy += x[i] * y[i + d]; sxx += x[i] * x[i]; syy += y[i + d] * y[i + d];
                }
                return (n * sxy - sx * sy) / Math.Sqrt((n * sxx - sx * sx) * (n * syy - sy * sy));
            });
        }

        static double[] Samples(byte[] pcm)
        {
            return Enumerable.Range(0, pcm.Length / 2).Select(i => (double)BitConverter.ToInt16(pcm, 2 * i)).ToArray();
        }
    }
}
