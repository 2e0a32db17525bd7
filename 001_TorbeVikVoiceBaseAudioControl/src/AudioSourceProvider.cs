/*
 * Base class for NAudio wave providers that pull audio from an IAudioSource. Subclasses implement
 * Read, set the shared waveFormat, source and frame counters, and call OnPlayPositionChanged to
 * raise PlayPositionChanged.
 */
using System;
using NAudio.Wave;

namespace TorbeVik.Voice.Base.AudioControl
{
    public abstract class AudioSourceProvider : IWaveProvider
    {
        public event EventHandler<PlayPositionChangedArgs> PlayPositionChanged;

        protected WaveFormat waveFormat;

        protected IAudioSource audioSource;

        protected int playedframe;
        protected int loadedframe;

        public abstract int Read(byte[] buffer, int offset, int count);

        protected void OnPlayPositionChanged(int playedframe, int loadedframe, object tag)
        {
            // With no subscribers the event is null, so nothing is raised.
            if (PlayPositionChanged != null)
                PlayPositionChanged(this, new PlayPositionChangedArgs(playedframe, loadedframe, tag));
        }

        public WaveFormat WaveFormat
        {
            get
            {
                return waveFormat;
            }
        }
    }
}
