/*
 * Wraps another audio source and hands out each frame in one fixed PCM output format. It converts
 * a frame only when the frame's format differs from the output format. The frame count is passed
 * through unchanged.
 */
using System;
using TorbeVik.Voice.Base.Audio;

namespace TorbeVik.Voice.Base.AudioControl
{
    public class ConvertSource : IAudioSource
    {
        protected IAudioSource Source;
        protected PCMAudioFormat OutFormat;
        protected AudioConverter Converter;
        /// <summary>
        /// Holds one output atom and is reused on every call; each returned atom gets a copy, so
        /// callers never share it.
        /// </summary>
        private byte[] Buffer;

        public ConvertSource(IAudioSource Source, PCMAudioFormat OutFormat)
        {
            this.Source = Source;
            this.OutFormat = OutFormat;

            Converter = null;
            Buffer = new byte[OutFormat.AtomBytes];
        }

        public int GetAudioDataLen()
        {
            return Source.GetAudioDataLen();
        }

        public AudioAtom GetAudioData(int Idx)
        {
            AudioAtom Atom = Source.GetAudioData(Idx);
            // A missing atom yields a copy of Buffer in the output format rather than null.
            if (Atom == null)
                return new AudioAtom((byte[])Buffer.Clone(), OutFormat);

            if (Atom.Format.IsEqual(OutFormat))
                return Atom;

            // The converter is kept across calls and rebuilt only when its formats no longer match
            // the atom and the output. The old one is closed first.
            if (Converter == null || Converter.InputFormat.IsEqual(Atom.Format) == false
              || Converter.OutputFormat.IsEqual(OutFormat) == false)
            {
                if (Converter != null)
                    Converter.Close();
                Converter = new AudioConverter();
                if (Converter.Init(Atom.Format, OutFormat) == false)
                {
                    // Leaving Converter null makes the next call try initialising again.
                    Converter = null;
                    return new AudioAtom((byte[])Buffer.Clone(), OutFormat);
                }
            }

            int OutputSize;
            byte[] OrigBuffer = Atom.GetData();
            if (!Converter.Convert(OrigBuffer, OrigBuffer.Length, Buffer, out OutputSize))
                OutputSize = 0;
            // A short or failed conversion leaves silence after the converted bytes.
            Array.Clear(Buffer, OutputSize, Buffer.Length - OutputSize);

            return new AudioAtom((byte[])Buffer.Clone(), OutFormat);
        }
    }
}
