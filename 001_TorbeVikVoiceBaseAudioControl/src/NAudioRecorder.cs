/*
 * Records 16-bit PCM from a wave-in device with NAudio's WaveInEvent, passes each captured buffer
 * on through the HaveData event, and reports input levels. Each incoming buffer is split into
 * little-endian samples scaled to about -1..1; Cumulate tracks their minimum and maximum and
 * raises InputLevelChanged once per tenth of a second of samples, then starts over. Start opens
 * the device, looks up its volume and mute mixer controls, applies the stored microphone level and
 * unmutes, remembering the earlier mute state; Stop restores that state and tears the device down
 * through Deinit. Reinit only sets a flag, so the device is rebuilt on the next Start.
 */
using System;
using TorbeVik.Voice.Base.Audio;
using NAudio.Wave;

using NAudio.Mixer;


using TorbeVik.Voice.Base;

namespace TorbeVik.Voice.Base.AudioControl
{
    /// <summary>
    /// Pro záznam zvuku z mikrofonu nebo line-in konektoru PC. Využívá knihovnu NAudio a zjednodušuje práci s ní.
    /// </summary>
    public class NAudioRecorder : IAudioRecorder
    {
        /// <summary>
        /// Null whenever no device is open; Deinit and failed starts reset it.
        /// </summary>
        protected WaveInEvent waveIn = null;
        protected int deviceNum = 0;
        protected UnsignedMixerControl volumeControl = null;
        /// <summary>
        /// Mixer controls are found after recording starts and may stay null when the device
        /// exposes none.
        /// </summary>
        protected BooleanMixerControl muteControl = null;
        /// <summary>
        /// Mute state saved by Start and written back by Stop.
        /// </summary>
        protected bool wasMuted = false;

        /// <summary>
        /// Kept as a percentage and applied to the volume control on each Start, so it can be set
        /// before recording.
        /// </summary>
        protected double microphoneLevel = 50;

        //------------------------------

        protected PCMAudioFormat format;
        public PCMAudioFormat Format
        {
            get { return format; }
            set
            {
                // An open device gets the new format at once; otherwise Start applies it.
                format = value;
                if (waveIn != null)
                    waveIn.WaveFormat = new WaveFormat(value.SampleRate, value.BitsPerSample, value.Channels);
            }
        }
        
		public NAudioRecorder(PCMAudioFormat Format)
        {

            this.Format = Format;
            // For example 16000 Hz gives 1600 samples, that is 10 notifications a second; a rate
            // below 10 gives 0, which disables notifications.
            this.notifyInputLevelChangedCount = Format.SampleRate / 10; //Updatuj level každou desítu vteřiny.

        }
        protected bool isRecording = false;

        /// <summary>
        /// Set by Reinit and consumed by the next Start, which then discards the current device
        /// before opening a new one.
        /// </summary>
        private bool reinit = false; //force deinit when next Start


        public void Reinit()
        {
            reinit = true;
            this.ResetCumulated();
            
        }

        protected void Deinit()
        {

            // Level cumulation is reset even when no device is open.
            ResetCumulated();
            if (waveIn != null)
            {
                try
                {
                    // Errors from stopping or unsubscribing are ignored so that Dispose and
                    // clearing the fields still happen.
                    waveIn.StopRecording();
                    waveIn.DataAvailable -= new EventHandler<WaveInEventArgs>(waveIn_DataAvailable);
                }
                catch (Exception) { }

                try
                {
                    waveIn.Dispose();
                }
                catch (Exception) { }
                finally
                {
                    waveIn = null;
                    volumeControl = null;
                }
                
            }

            // After Deinit the recorder never reports recording, whatever failed above.
            isRecording = false;

        }

        public void Close()
        {
            Dispose();
        }


        /// <summary>
        /// Destructor
        /// </summary>
        ~NAudioRecorder()
        {
            // Finalization ends in Stop as well, so the mute state is restored if recording was
            // left running.
            Dispose(false);
        }


        /// <summary>
        /// Free resources
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool Disposing)
        {
            // Both paths stop recording; Disposing is not checked.
            this.Stop();
        }

        public void Start(int DeviceNumber)
        {
            deviceNum = DeviceNumber;
            // A running recording is stopped first, restoring its mute state, so the device
            // starts again with the new number and format.
            if (isRecording)
                Stop();

            if (this.reinit)
            {
                Deinit();
                this.reinit = false;
            }
            try
            {
                if (waveIn == null)
                {
                    waveIn = new WaveInEvent();
                    waveIn.DataAvailable += new EventHandler<WaveInEventArgs>(waveIn_DataAvailable);
                }
                // Format and device number are reapplied on every start, so a reused device picks
                // up changes.
                waveIn.WaveFormat = new WaveFormat(format.SampleRate, format.BitsPerSample, format.Channels);
                waveIn.DeviceNumber = deviceNum;

                waveIn.StartRecording();
                // Controls are looked up only once waveIn exists and has its device number, which
                // TryGetControl reads.
                volumeControl = TryGetControl(MixerControlType.Volume) as NAudio.Mixer.UnsignedMixerControl;
                muteControl = TryGetControl(MixerControlType.Mute) as NAudio.Mixer.BooleanMixerControl;

                //Últavně levlu (dostatečný)
                MicrophoneLevel = microphoneLevel;
                //a mute
                wasMuted = Mute; //ulož starý stav
                // Unmuting is done after saving the old state, so Stop can put it back.
                Mute = false; 
                // Reached only if starting succeeded; any exception tears the device down and
                // leaves isRecording false.
                isRecording = true;
            }
            catch (Exception)
            {
                this.Deinit();
            }


        }

        public void Stop()
        {
            // Without an open device there is nothing to restore, so the mute state is left alone.
            if (waveIn == null) return;

            Mute = wasMuted;
            isRecording = false;
            Deinit();


        }

        #region InputLevelChange

        /// <summary>
        /// Samples counted since the last level notification; min and max start at 0, so the
        /// reported minimum is at most 0 and the maximum at least 0.
        /// </summary>
        protected int count = 0;
        protected float maxValue = 0f, minValue = 0f;

        /// <summary>
        /// Reset cumulation
        /// </summary>
        protected void ResetCumulated()
        {
            count = 0;
            this.minValue = this.maxValue = 0f;
        }


        /// <summary>
        /// Number of samples between input level notifications
        /// </summary>
        protected int notifyInputLevelChangedCount;


     
        
        
        /// <summary>
        /// Add sample value to cumulation (to calc min and max)
        /// </summary>
        /// <param name="value"></param>
        protected void Cumulate(float value)
        {
            this.maxValue = Math.Max(this.maxValue, value);
            this.minValue = Math.Min(this.minValue, value);

            this.count++;
            
            // The positive-count check keeps a zero interval from firing on every sample.
            if ((this.count >= notifyInputLevelChangedCount) && (notifyInputLevelChangedCount > 0))
            {
                OnInputLevelChanged(this.minValue, this.maxValue);
                this.ResetCumulated();
            }
        }


        #endregion






        #region Events


        /// <summary>
        /// Event is fired when data are available
        /// </summary>
        public event DataReadyEventHandler HaveData = null;

        protected void waveIn_DataAvailable(object sender, WaveInEventArgs e)
        {

            // Empty callbacks raise neither level updates nor HaveData.
            if (e.Buffer != null && e.Buffer.Length != 0 && e.BytesRecorded!=0){
                byte[] buf = e.Buffer;

                // Every two bytes are one sample, so with two channels both are counted and the
                // level interval covers half as much time.
                for (int idx = 0; idx < e.BytesRecorded; idx+=2)
                {
                    //réování. NAudio reportuje stereo i v mono módu
                    //je nuti si z 2 bytů ten short sestavit ručně.
                    short sample = (short)(buf[idx + 1] << 8 | buf[idx]);
                    // Division by 32768 maps samples into [-1, 1); for example 0x00, 0x80 gives
                    // -32768 and so -1.0.
                    float sample32 = sample / 32768f;
                    Cumulate(sample32);

                }

                // The whole NAudio buffer is passed along with BytesRecorded; handlers must read
                // only that many bytes.
                OnHaveData(e.Buffer, e.BytesRecorded);
               
            }
    
        }

        protected virtual void OnHaveData(byte[] Buffer,int BytesRecorded)
        {
            DataReadyEventArgs e = new DataReadyEventArgs(Buffer, BytesRecorded);

            if (this.HaveData != null)
                HaveData(this, e);
        }
        //----------------------------------------------------------

        /// <summary>
        /// Event is fired when input level changed
        /// </summary>
        public event EventHandler<InputLevelChangedEventArgs> InputLevelChanged;


        protected virtual void OnInputLevelChanged(float MinSample, float MaxSample)
        {
            if (InputLevelChanged != null)
                InputLevelChanged(this, new InputLevelChangedEventArgs(MinSample, MaxSample));
        }

        #endregion

        #region Properties

        /// <summary>
        /// Indicate that recorder is recording
        /// </summary>
        public bool IsRecording
        {
            get { return isRecording; }
        }

        /// <summary>
        /// Indicate that at least one recording device is available
        /// </summary>
        public bool IsAvailable
        {
            // True when the system reports at least one wave-in device, whether or not one is
            // open.
            get { return WaveInterop.waveInGetNumDevs() > 0; }
        }

        #endregion 


        public double MicrophoneLevel
        {
            get
            {
                return this.microphoneLevel;
            }

            set
            {
                // The value is kept even when there is no control or setting it fails, and
                // reapplied on the next Start.
                this.microphoneLevel = value;
                try
                {
                    if (volumeControl != null)
                        volumeControl.Percent = value;
                }
                catch (Exception) { }// Ubuntu to holt neuroumí.... 
            }
        }

        public bool Mute
        {
            get
            {
                // Reports false when no mute control was found.
                return (muteControl != null && muteControl.Value);
            }
            set
            {
                try
                {
                    if (muteControl != null)
                        muteControl.Value = value;
                }
                catch (Exception) { } // Ubuntu to holt neuroumí.... 

            }
        }

        /// <summary>
        /// Returns the first control of the requested type on the open device, or null when there
        /// is no device, no match, or any exception occurs.
        /// </summary>
        protected MixerControl TryGetControl(MixerControlType ControlType)
        {

            MixerControl foundControl = null;

            try
            {

                if (waveIn == null)
                    return null;

                // On OS major version 6 and later the device's own mixer line is searched; older
                // systems walk the mixer's wave-in destination down to its microphone source.
                int devNumber = waveIn.DeviceNumber;

                //https://stackoverflow.com/questions/664287/how-to-test-if-os-is-vista-by-c-sharp-code
                if (System.Environment.OSVersion.Version.Major >= 6) // MIXERLINE_COMPONENTTYPE_SRC_MICROPHONE not working on win-x64 `
                {

                    //https://stackoverflow.com/questions/13082282/c-sharp-naudio-controlling-volume-for-both-windows-7-and-xp

                    // find the mic line
                    foreach (var control in waveIn.GetMixerLine().Controls)
                    {
                        if (control.ControlType == ControlType)
                        {
                            foundControl = control;
                            return control;
                        }
                    }



                }
                else
                {
                    Mixer mixer = new Mixer(devNumber);
                    foreach (MixerLine destination in mixer.Destinations)
                    {
                        if (destination.ComponentType == MixerLineComponentType.DestinationWaveIn)
                        {
                            foreach (MixerLine source in destination.Sources)
                            {
                                if (source.ComponentType == MixerLineComponentType.SourceMicrophone)
                                {
                                    foreach (MixerControl control in source.Controls)
                                    {
                                        if (control.ControlType == ControlType)
                                        {
                                            return control;
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
                

                

            }
            catch (Exception) { }

            return foundControl;

        }


    }
}
