/*
 * Describes a Speex encoding through four readonly fields set at construction: container, mode,
 * quality and complexity. SampleRate is derived from the mode. Uncompressed gives the matching
 * mono 16-bit PCMAudioFormat at that rate. IsEqual and Copy override the AudioFormat versions so
 * that all four Speex fields take part in comparing and duplicating.
 */
using System;
using TorbeVik.Voice.AudioLib.SpeexNet;

namespace TorbeVik.Voice.Base.Audio
{
    [Serializable]
    public sealed class SpeexAudioFormat : AudioFormat
    {
        public readonly SpeexContainer Container;
        public readonly SpeexMode Mode;
        public readonly int Quality;
        public readonly int Complexity;

        public int SampleRate
        {
            get
            {
                // Narrowband maps to 8000 Hz and ultra-wideband to 32000 Hz; any other mode, such
                // as SPEEX_MODEID_WB, falls through to 16000 Hz.
                switch (Mode)
                {
                    case SpeexMode.SPEEX_MODEID_NB:
                        return 8000;
                    case SpeexMode.SPEEX_MODEID_UWB:
                        return 32000;
                    default:
                        return 16000;
                }
            }
        }

        /// <summary>
        /// The default wideband mode gives a SampleRate of 16000.
        /// </summary>
        public SpeexAudioFormat()
        {
            Container = SpeexContainer.Ogg;
            Mode = SpeexMode.SPEEX_MODEID_WB;
            Quality = 8;
            Complexity = 5;
        }
        public SpeexAudioFormat(SpeexContainer Container, SpeexMode Mode, int Quality, int Complexity)
        {
            this.Container = Container;
            this.Mode = Mode;
            this.Quality = Quality;
            this.Complexity = Complexity;
        }

        public SpeexAudioFormat(SpeexAudioFormat Copy)
        {
            this.Container = Copy.Container;
            this.Mode = Copy.Mode;
            this.Quality = Copy.Quality;
            this.Complexity = Copy.Complexity;
        }

        public override bool IsEqual(AudioFormat Obj)
        {
            // A null or non-Speex format gives false before the base comparison runs.
            SpeexAudioFormat a = Obj as SpeexAudioFormat;
            if (a == null) return false;

            // Equal only when the base fields match and all four Speex fields match too.
            return base.IsEqual(a) &&
                a.Container == Container &&
                a.Mode == Mode &&
                a.Quality == Quality &&
                a.Complexity == Complexity;
        }

        public override AudioFormat Copy()
        {
            return new SpeexAudioFormat(this);
        }

        public PCMAudioFormat Uncompressed
        {
            // Builds a new instance on each call; for example, the default wideband format gives 1
            // channel, 16000 Hz and 16 bits.
            get { return new PCMAudioFormat(1, SampleRate, 16); }
        }
    }
}
