/*
 * Abstract base for players that play frames from an IAudioSource: subclasses supply starting,
 * stopping and device detection, while the base keeps the frame counters, seek arithmetic and
 * events. The loadedframe and playedframe counters are shared with subclasses. PlayedFrame turns
 * playedframe into a source frame index by removing the queued buffers and dividing by TimeFactor.
 * SeekTo clamps the target into the source length. When idle it only moves the counters; when
 * playing it stops and restarts through StartPlayingFrom. OnPlayingFinished and Close both stop
 * playback first.
 */
using System;
using TorbeVik.Voice.Base.Audio;

namespace TorbeVik.Voice.Base.AudioControl
{
    public abstract class AudioPlayer : IAudioPlayer
    {

        public PlayerSettings Settings
        {
            get;
            set;
        }
        protected IAudioSource audiosource;
        public IAudioSource AudioSource
        {
            get
            {
                return audiosource;
            }
            set
            {
                audiosource = value;
            }
        }

        protected int PlayedFrameInnerOffs;

        /** Rychlost pro cas prehravani
          *
          */
        protected double TimeFactor = 1.0;

        /** Pocet bufferu
          *
          */
        protected int pocetbufferu;

        /** Hlavni udalost zmena stavu
          */
        public event EventHandler PlayingChanged;
        public event EventHandler PlayingFinished;

        /** Nastavena rychlost
          *
          */
        protected int currentspeedsetting;

        /** Aktivni rychlost
          *
          */
        public int CurrentSpeedSetting
        {
            get
            {
                return currentspeedsetting;
            }
            set
            {
                currentspeedsetting = value;
            }
        }

        /** Aktualni frame
          *
          */
        protected int loadedframe;

        /// <summary>
        /// Counted on the playback time scale and including the pocetbufferu queued buffers; SeekTo
        /// sets it to loadedframe times TimeFactor, and PlayedFrame removes the queued part.
        /// </summary>
        protected int playedframe;

        /** Prave hrajeme?
          *
          */
        protected bool isplaying = false;

        /** Prave hrajeme?
          *
          */
        public bool IsPlaying
        {
            get
            {
                return isplaying;
            }
        }

        protected bool playingfinished = false;

        public bool IsPlayingFinished
        {
            get
            {
                return playingfinished;
            }
        }

        /** Posledni hlaska
          *
          */
        public string LastError
        {
            get;
            set;
        }

        /** Inic pocet zarizeni
          *
          */
        protected int deviceCount = 0;

        /** Pocet zarizeni
          *
          */
        public int DeviceCount
        {
            get
            {
                return this.deviceCount;
            }
        }

        /** Je dostupne aspon jedno
          *
          */
        public bool IsDeviceAvailable
        {
            get
            {
                return deviceCount > 0;
            }
        }

        /* Kolik mam dat v bufferu
         *
         */
        public int GetAudioDataLen()
        {
            // Length in frames as the source reports it; the seek members clamp against this same
            // value.
            return AudioSource.GetAudioDataLen();
        }

        /** Kolikaty frame se prave prehrava
          *
          */
        public int PlayedFrame
        {
            get
            {
                // Example: playedframe 10, pocetbufferu 4 and TimeFactor 2.0 give (10 - 4) / 2 =
                // 3; before the queued buffers are used up the result is negative and becomes 0.
                int res = (int)((playedframe - pocetbufferu) / TimeFactor);
                if (res < 0)
                    res = 0;
                return res;
            }
        }

        /** Idx, ktery bude zahran pri pretoceni zpet
          */
        public int SeekBackwardFrame
        {
            get
            {
                // Example: PlayedFrame 3 and SeekStep 5 give -2, which is raised to frame 0.
                int res = PlayedFrame - Settings.SeekStep;
                if (res < 0)
                    res = 0;
                return res;
            }
        }

        /** Idx, ktery bude zahran pri pretoceni dopredu
          */
        public int SeekForwardFrame
        {
            get
            {
                int res = PlayedFrame + Settings.SeekStep;
                // The result may equal the data length, one past the last frame; SeekTo lowers
                // such a value to the last index.
                if (res >= audiosource.GetAudioDataLen())
                {
                    res = audiosource.GetAudioDataLen();
                }

                return res;
            }
        }

        /** Prehraj od toho framu
          */
        public void SeekTo(int Idx)
        {
            // For an empty source the index first becomes -1 and the next check raises it to 0.
            if (Idx >= AudioSource.GetAudioDataLen())
                Idx = AudioSource.GetAudioDataLen() - 1;
            if (Idx < 0)
                Idx = 0;

            if (!isplaying)
            {
                // Loads ahead by the buffer count so that PlayedFrame reports Idx again: with Idx
                // 10, pocetbufferu 4 and TimeFactor 2.0, loadedframe is 12, playedframe is 24, and
                // (24 - 4) / 2 gives 10.
                loadedframe = Idx + (int)(pocetbufferu / TimeFactor);
                playedframe = (int)(loadedframe * TimeFactor);
                return;
            }

            // While playing, repositioning goes through the subclass, which stops and then starts
            // again from the clamped index.
            StopPlaying();
            StartPlayingFrom(Idx);
        }

        /** Zacne prehravat od daneho framu
         *
         */
        public abstract bool StartPlayingFrom(int Position);

        /** Zavola se pri zmene stavu
         *
         */
        protected virtual void OnPlayingChanged()
        {
            // Raises the event only when there are subscribers.
            if (PlayingChanged != null)
                PlayingChanged(this, new EventArgs());
        }

        /** Zavola se pri zmene stavu
         *
         */
        protected virtual void OnPlayingFinished()
        {
            // Playback is stopped before the handlers run.
            StopPlaying();
            if (PlayingFinished != null)
                PlayingFinished(this, new EventArgs());
        }

        /** Zastavi prehravani
         *
         */
        public abstract bool StopPlaying();

        /** Zavre vsechno, s cim spolupracuje
         *
         */
        public virtual void Close()
        {
            StopPlaying();
        }

        /// <summary>
        /// The base reads device availability only from deviceCount, which DeviceCount and
        /// IsDeviceAvailable expose.
        /// </summary>
        public abstract void RedetectDevices();
    }
}
