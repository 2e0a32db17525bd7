/*
 * Plays audio from an IAudioSource through an NAudio WaveOutEvent, starting at a given frame index
 * and at one of six speed settings (-2 to 3). StartPlayingFrom picks either a changed playback
 * sample rate, which alters pitch, or a time factor handed to DiracWavAudioSourceProvider when
 * ZachovaniTonuHlasu is set. CreateWaveOut then builds the source provider, wires its position
 * events into playedframe and loadedframe, and initialises the output device with it. StopPlaying
 * disposes the device, so each start builds a fresh one, and the PlaybackStopped event is
 * forwarded as OnPlayingFinished.
 */
using System;
using NAudio;
using NAudio.Wave;
using TorbeVik.Voice.Base.Audio;
using System.Threading;

namespace TorbeVik.Voice.Base.AudioControl
{
    /// <summary>
    /// IAudioPlayer implementation using NAudio components 
    /// </summary>
    public class NAudioPlayer : AudioPlayer
    {
        /// <summary>
        /// Selects which source provider CreateWaveOut wraps around the audio source.
        /// </summary>
        private enum PlayMethod : int { Normal = 0, Dirac = 1 }

        //Použití pro buffered provider
        protected WaveOutEvent waveOut = null;
        protected WaveStream outStream = null;
        protected AudioSourceProvider inProvider = null;


        

        public NAudioPlayer(IAudioSource AudioSource)
            : this(AudioSource, null)
        {

        }


        /// <summary>
        /// Falls back to default PlayerSettings when none are given, counts output devices, and
        /// takes the buffer count from the settings, raised to at least 10.
        /// </summary>
        public NAudioPlayer(IAudioSource AudioSource,PlayerSettings InitSettings) : base()
        {
            
            this.AudioSource = AudioSource;
            
            if (InitSettings == null)
                this.Settings = new PlayerSettings();
            else
                this.Settings = InitSettings;
            
            this.RedetectDevices();

            this.audiosource = AudioSource;

            

            if (InitSettings != null)
                this.Settings = InitSettings;

            pocetbufferu = this.Settings.PocetBufferu;
            if (pocetbufferu < 10)
                pocetbufferu = 10;
            
        }

        /// <summary>
        /// Initialize waveOut component
        /// </summary>
        
        
        protected void InitWaveOut()
        {
            // Deinit always leaves waveOut null, so the check below always passes and each call
            // builds a new device, attaching outStream only when one is set.
            this.Deinit();
            if (this.waveOut == null)
            {
                waveOut = new WaveOutEvent();

                if (this.outStream!=null)
                    waveOut.Init(outStream);

                waveOut.PlaybackStopped += new EventHandler<StoppedEventArgs>(waveOut_PlaybackStopped);
            }

        }

        /// <summary>
        /// Deinit WaveOut component
        /// </summary>
        protected void Deinit()
        {
            // Stop and unsubscribe failures are swallowed so that Dispose is still attempted, and
            // waveOut is cleared even if Dispose throws.
            if (this.waveOut != null)
            {
                try
                {
                    this.waveOut.Stop();
                    this.waveOut.PlaybackStopped -= new EventHandler<StoppedEventArgs>(waveOut_PlaybackStopped);
                }
                catch (Exception)
                {
                }
                try
                {
                    this.waveOut.Dispose();
                }
                catch (Exception)
                {
                }
                finally
                {
                    this.waveOut = null;
                }
            }

        }

        public override void RedetectDevices()
        {
            // Only refreshes the count of wave-out devices; no device is opened here.
            deviceCount = WaveInterop.waveOutGetNumDevs();


        }


        public override bool StartPlayingFrom(int Idx)
        {
            // A running playback is torn down first, so a new start always uses a fresh device and
            // provider.
            if (isplaying)
                StopPlaying();
            if (audiosource == null)
                return false;

            if (audiosource.GetAudioDataLen() <= 0)
                return false;

            // Default format is mono 16 kHz 16-bit; speed 0 and any setting outside -2..3 keep it.
            PCMAudioFormat playbackFormat = new PCMAudioFormat(1, 16000, 16);
            TimeFactor = 1.0;
            
            // Re-read on every start so a changed PocetBufferu takes effect, with the same floor
            // of 10 as the constructor.
            this.pocetbufferu = this.Settings.PocetBufferu;
            if (this.pocetbufferu < 10)
                this.pocetbufferu = 10;

            try
            {
                if (!this.Settings.ZachovaniTonuHlasu)
                {

                   
                    // Speed is achieved by playing the same samples at another rate, which also
                    // shifts pitch; for example setting 3 plays at 32000 Hz, twice the base rate.
                    if (currentspeedsetting == -2)
                        playbackFormat = new PCMAudioFormat(1, 8000, 16);
                    else
                    if (currentspeedsetting == -1)
                        playbackFormat = new PCMAudioFormat(1, 11000, 16);
                    else if (currentspeedsetting == 0)
                        playbackFormat = new PCMAudioFormat(1, 16000, 16);
                    else if (currentspeedsetting == 1)
                        playbackFormat = new PCMAudioFormat(1, 22000, 16);
                    else if (currentspeedsetting == 2)
                        playbackFormat = new PCMAudioFormat(1, 27000, 16);
                    else if (currentspeedsetting == 3)
                        playbackFormat = new PCMAudioFormat(1, 32000, 16);


                    this.CreateWaveOut(Idx, playbackFormat, PlayMethod.Normal);

                }
                else
                {
                    //TimeFactor 1.0 -- 16khz
                    //TimeFactor 0.5 -- 32khz
                    //TimeFactor 2.0 -- 8kHz

                    if (currentspeedsetting == -2)
                        TimeFactor = 2.0;
                    else if (currentspeedsetting == -1)
                        TimeFactor = 1.25; //11
                    else if (currentspeedsetting == 0)
                        TimeFactor = 1.0; //16
                    else if (currentspeedsetting == 1)
                        TimeFactor = 0.9; //22
                    else if (currentspeedsetting == 2)
                        TimeFactor = 0.75;
                    else if (currentspeedsetting == 3)
                        TimeFactor = 0.5;

                    // A factor of 1.0 (setting 0 or an unknown setting) skips time-stretching and
                    // uses the plain provider at 16 kHz.
                    if (Math.Abs(TimeFactor - 1.0) > 0.0001) 
                        this.CreateWaveOut(Idx, playbackFormat, PlayMethod.Dirac, TimeFactor);
                    else 
                        this.CreateWaveOut(Idx, playbackFormat, PlayMethod.Normal);
                    
                }
            }
            catch (ApplicationException ex)
            {
                this.waveOut.Dispose();
                this.waveOut = null;

                // The time-stretching provider needs its own Deinit before the failed start is
                // reported through LastError.
                if (this.inProvider is DiracWavAudioSourceProvider)
                    ((DiracWavAudioSourceProvider)this.inProvider).Deinit();

                this.LastError = ex.Message;

                return false;
            }

            
            //this is last chance to break
            if (!isplaying)
            {
                // isplaying is set and OnPlayingChanged raised only after Play is called.
                waveOut.Play();
                isplaying = true;
                playingfinished = false;
                OnPlayingChanged();
            }
            return true;
        }



        private void CreateWaveOut(int Idx, PCMAudioFormat Format, PlayMethod Method)
        {
            // Normal playback uses factor 1, so the start-index shift is the full buffer count.
            CreateWaveOut(Idx, Format, Method, 1);
        }

        private void CreateWaveOut(int Idx, PCMAudioFormat Format, PlayMethod Method, double TimeFactor)
        {
            // An existing device is reused; StopPlaying and StartPlayingFrom normally leave it
            // null, so a new one is usually made.
            if (this.waveOut == null)
            {
                waveOut = new WaveOutEvent();
                waveOut.NumberOfBuffers = 2;
                // Latency is the buffer count (PocetBufferu, at least 10) times 10 ms, split over
                // two buffers. For example, 20 gives 200 ms.
                waveOut.DesiredLatency = this.pocetbufferu * 10;
                //enevt zůstane aktivní :-/
                waveOut.PlaybackStopped += new EventHandler<StoppedEventArgs>(waveOut_PlaybackStopped);
            }

            // The start index is shifted ahead by the buffer count divided by the time factor and
            // truncated. For example, Idx 100 and PocetBufferu 20 give 140 at factor 0.5 and 110
            // at factor 2.0.
            int srcIdx = (int)(Idx + this.pocetbufferu / TimeFactor);

            // Any method other than Dirac falls back to the plain provider.
            if (Method == PlayMethod.Normal)
            {
                this.inProvider = new WavAudioSourceProvider(this.audiosource, srcIdx, Format);
            }
            else if (Method == PlayMethod.Dirac)
            {
                this.inProvider = new DiracWavAudioSourceProvider(this.audiosource, srcIdx, Format, TimeFactor);
            }
            else this.inProvider = new WavAudioSourceProvider(this.audiosource, srcIdx, Format);

            // Position updates from the provider feed playedframe and loadedframe through
            // inProvider_PlayPositionChanged.
            inProvider.PlayPositionChanged += new EventHandler<PlayPositionChangedArgs>(inProvider_PlayPositionChanged);

            //Vždy když je i provider užitý prve pro init waveoutu
            waveOut.Init(inProvider);

            


        }

        public override bool StopPlaying()
        {
            

            // Waits 200 ms before stopping on every call, even when there is no device.
            Thread.Sleep(200);
            if (this.waveOut == null)
                return false;
            try
            {
                waveOut.Stop();
                waveOut.Dispose();

            }
            finally
            {
                waveOut = null;

            }

            // Returns whether playback was running; playingfinished is set and OnPlayingChanged
            // raised whenever a device existed.
            bool wasPlaying = isplaying;

            isplaying = false;

            playingfinished = true;
            OnPlayingChanged();

            return wasPlaying;

        }

        protected void waveOut_PlaybackStopped(object sender, StoppedEventArgs e)
        {
            // Raised both when playback reaches its end and after an explicit Stop on the device.
            OnPlayingFinished();

        }

        protected void inProvider_PlayPositionChanged(object sender, PlayPositionChangedArgs e)
        {
            playedframe = e.PlayedFrame;
            loadedframe = e.LoadedFrame;
        }

    }
}
