/*
 * Plays an audio source through a Dirac time-stretcher as an NAudio-style byte stream. Each source
 * frame holds a hundredth of a second of PCM, so AverageBytesPerSecond / 100 bytes. The
 * constructor registers DiracInputFiller as Dirac's input callback. Read asks Dirac.Process for
 * stretched output, and Dirac pulls raw frames through that callback. Loading advances
 * loadedframe, partial-frame progress is kept in PlayedFrameInnerOffs, and playback position is
 * tracked in playedframe and bytesRead. Deinit disposes Dirac, after which Read returns zero
 * bytes.
 */
using TorbeVik.Voice.AudioLib.Dirac;
using TorbeVik.Voice.Base.Audio;

using System;

namespace TorbeVik.Voice.Base.AudioControl
{
    /// <summary>
    /// Sound source
    /// </summary>
    public class DiracWavAudioSourceProvider : AudioSourceProvider
    {
        /// <summary>
        ///Играемый индекс фрейма
        /// </summary>
        protected int PlayedFrameInnerOffs = 0;

        /// <summary>
        /// Коэфициент растяжения аудиопотока 
        /// </summary>
        protected double TimeFactor = 1;

        /// <summary>
        /// Accelerator composition
        /// </summary>
        protected Dirac Dirac = null;

        /// <summary>
        /// Accelerator Input filling Delegate
        /// </summary>
        protected DiracDataCallBack DiracDelegate;

        /// <summary>
        /// Total bytes returned by Read so far, reported as the byte position in
        /// OnPlayPositionChanged.
        /// </summary>
        private int bytesRead;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="audioSource">Sound source</param>
        /// <param name="startFrame">Index of the starting frame</param>
        /// <param name="pcmFormat">PCM format</param>
        /// <param name="timeFactor">Stretching factor</param>
        public DiracWavAudioSourceProvider(IAudioSource audioSource, int startFrame, PCMAudioFormat pcmFormat, 
            double timeFactor)
        {
            waveFormat = new NAudio.Wave.WaveFormat(pcmFormat.SampleRate, pcmFormat.BitsPerSample, pcmFormat.Channels);
            this.audioSource = audioSource;
            TimeFactor = timeFactor;
            // The played position is counted in stretched frames: startFrame 100 with timeFactor
            // 1.5 gives playedframe 150, while loading starts at source frame 100.
            playedframe = (int)(startFrame * timeFactor);
            loadedframe = startFrame;
            bytesRead = 0;
            // Kept in a field so the delegate handed to Dirac.Init stays referenced for as long as
            // this provider lives.
            DiracDelegate = DiracInputFiller;
            Dirac = new Dirac();
            Dirac.Init(DiracDelegate, TimeFactor);
        }

        /// <summary>
        /// Write a data block to the buffer from the sound source
        /// </summary>
        /// <param name="buffer">Buffer</param>
        /// <param name="offset">Offset inside the buffer</param>
        /// <param name="count">Buffer size</param>
        /// <returns>Number of bytes copied</returns>
        public override int Read(byte[] buffer, int offset, int count)
        {
            if (audioSource == null)
            {
                throw new Exception("Not defined audioSource.");
            }

            // An empty source yields zero bytes, which a stream reader takes as the end of the
            // stream.
            if (audioSource.GetAudioDataLen() == 0)
            {
                return 0;
            }

            int read = 0;
            if (Dirac != null)
            {
                // After Deinit, Dirac is null, so read stays 0 and the position does not move.
                read = Dirac.Process(buffer, count);
            }

            // Integer division counts whole frames only: at 32000 bytes per second a frame is 320
            // bytes, so reading 1000 bytes adds 3 frames.
            int framesRead = read / (waveFormat.AverageBytesPerSecond / 100);
            playedframe += framesRead;
            // The reported byte position already includes this read, before bytesRead is updated.
            OnPlayPositionChanged(playedframe, loadedframe, bytesRead + read);
            bytesRead += read;
            return read;
        }

        /// <summary>
        /// Function of filling the buffer with data
        /// </summary>
        /// <param name="data">Pointer to filling data</param>
        /// <param name="size">Filling Size</param>
        /// <returns>Number of bytes actually filled in</returns>
        protected int DiracInputFiller(IntPtr data, int size)
        {
            // Same frame size as in Read, for example 320 bytes for 16 kHz 16-bit mono.
            int frameLen = waveFormat.AverageBytesPerSecond / 100;
            int sizeFilled = 0;

            // Once every source frame is loaded, this returns 0 bytes to Dirac.
            if (loadedframe >= audioSource.GetAudioDataLen())
            {
                return sizeFilled;
            }

            // Finish the frame left half-copied by the previous call before copying whole frames.
            if (PlayedFrameInnerOffs > 0)
            {
                // The request fits inside the rest of the current frame, so the frame stays partly
                // consumed.
                if (PlayedFrameInnerOffs + size < frameLen)
                {
                    System.Runtime.InteropServices.Marshal.Copy(
                        audioSource.GetAudioData(loadedframe % audioSource.GetAudioDataLen()).GetData(),
                        PlayedFrameInnerOffs,
                        data,
                        size);

                    PlayedFrameInnerOffs += size;
                    return size;
                }
                else
                {
                    System.Runtime.InteropServices.Marshal.Copy(
                        audioSource.GetAudioData(loadedframe % audioSource.GetAudioDataLen()).GetData(),
                        PlayedFrameInnerOffs,
                        data,
                        frameLen - PlayedFrameInnerOffs);

                    // Example: with an offset of 40 and a 1000-byte request, 280 bytes complete
                    // the frame and 720 remain.
                    sizeFilled += frameLen - PlayedFrameInnerOffs;
                    size -= frameLen - PlayedFrameInnerOffs;
                    PlayedFrameInnerOffs = 0;
                    loadedframe++;
                }
            }

            // Copy whole frames back to back into the native buffer while both data and room
            // remain.
            while (loadedframe < audioSource.GetAudioDataLen() && size >= frameLen)
            {
                if (loadedframe >= audioSource.GetAudioDataLen())
                {
                    return sizeFilled;
                }

                System.Runtime.InteropServices.Marshal.Copy(
                    audioSource.GetAudioData(loadedframe % audioSource.GetAudioDataLen()).GetData(),
                    0,
                    data + sizeFilled,
                    frameLen);
                sizeFilled += frameLen;
                size -= frameLen;
                loadedframe++;
            }

            // A tail smaller than one frame is filled from the start of the next frame. Its length
            // becomes the offset that the next call resumes from.
            if (size > 0)
            {
                if (loadedframe >= audioSource.GetAudioDataLen())
                {
                    return sizeFilled;
                }

                System.Runtime.InteropServices.Marshal.Copy(
                    audioSource.GetAudioData(loadedframe % audioSource.GetAudioDataLen()).GetData(),
                    0,
                    data + sizeFilled,
                    size);
                sizeFilled += size;
                PlayedFrameInnerOffs = size;
            }

            return sizeFilled;
        }

        /// <summary>
        /// Deinitialisation
        /// </summary>
        public void Deinit()
        {
            try
            {
                if (Dirac != null)
                {
                    Dirac.Dispose();
                }
            }
            finally
            {
                // Set to null even if Dispose throws, so a later Read never reaches a disposed
                // instance.
                Dirac = null;
            }
        }
    }
}
