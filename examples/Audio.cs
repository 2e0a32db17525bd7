/*
 * Console commands over the voice audio library; args[0] is the command name, so parameters start
 * at args[1]. Record wires an NAudioRecorder's data and level events to a WAV writer for a timed
 * capture. Play loads a dictation or WAV into an audio source and plays it with NAudioPlayer until
 * the finished event or a timeout. Devices lists the capture devices and, if given a name, the
 * best match for it. Each command returns the process exit code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using NAudio.Wave;
using TorbeVik.Voice.Base.Audio;
using TorbeVik.Voice.Base.AudioControl;
using TorbeVik.Voice.Base.Binder;

namespace Examples
{
    /// <summary>
    /// record DEVICE SECONDS OUT.wav: records 16 kHz mono from a capture device.
    /// play IN.wav|IN.tta FRAME SPEED [pitch]: plays a 16 kHz mono dictation from FRAME at speed
    /// setting SPEED (-2..3), keeping the pitch with "pitch".
    /// devices [NAME]: lists the capture devices and the best one for NAME.
    /// </summary>
    static class Audio
    {
        /// <summary>
        /// Channels, rate and bits, in the same order that Convert uses to build one. That is 16
        /// kHz mono 16-bit, the same as the WaveFormat(16000, 16, 1) written by Record.
        /// </summary>
        static readonly PCMAudioFormat Format = new PCMAudioFormat(1, 16000, 16);

        public static int Record(string[] args)
        {
            var recorder = new NAudioRecorder(Format);
            int levels = 0;
            using (var wav = new WaveFileWriter(args[3], new WaveFormat(16000, 16, 1)))
            {
                // The lock on wav keeps these writes from overlapping the Length read made after
                // Stop. Only the first e.size bytes of e.data are written.
                recorder.HaveData += (s, e) => { lock (wav) wav.Write(e.data, 0, e.size); };
                // Counted with Interlocked because the event handler and the main thread both
                // touch levels.
                recorder.InputLevelChanged += (s, e) => Interlocked.Increment(ref levels);
                Console.WriteLine($"Available: {recorder.IsAvailable}");
                // args[1] is the device number.
                recorder.Start(int.Parse(args[1]));
                Console.WriteLine($"Recording: {recorder.IsRecording}, mute {recorder.Mute}");
                // args[2] is the duration in seconds and may be fractional; for example, 2.5
                // sleeps 2500 ms.
                Thread.Sleep((int)(double.Parse(args[2]) * 1000));
                recorder.Stop();
                lock (wav) Console.WriteLine($"Recorded {wav.Length} bytes, {levels} level changes");
            }
            return 0;
        }

        public static int Play(string[] args)
        {
            IAudioSource source;
            if (args[1].EndsWith(".tta"))
            {
                var dictation = new BasicAudioAtomStringManager();
                if (!dictation.Load(args[1], out string error, new ProgressInfo((IProgressInfoChanged)null)))
                {
                    Console.WriteLine("Error: " + error);
                    return 1;
                }
                // The first part of the split, the audio, becomes the source; the second part is
                // discarded.
                dictation.Split(out var audio, out _);
                source = (IAudioSource)audio;
            }
            else
            {
                var manager = new BasicAudioAtomManager();
                using (var wav = new WaveFileReader(args[1]))
                    manager.AddPart(Tta.ReadAtoms(wav, Format));
                source = manager;
            }
            // Pitch is kept only when a fifth argument is exactly "pitch". args[3] is the speed
            // setting and args[2] is the start frame.
            var player = new NAudioPlayer(source, new PlayerSettings { ZachovaniTonuHlasu = args.Length > 4 && args[4] == "pitch" });
            player.CurrentSpeedSetting = int.Parse(args[3]);
            // PlayingFinished releases the wait below. The wait is capped at 600000 ms, ten
            // minutes, after which the summary prints anyway.
            var finished = new ManualResetEvent(false);
            player.PlayingFinished += (s, e) => finished.Set();
            var watch = System.Diagnostics.Stopwatch.StartNew();
            Console.WriteLine($"Playing {source.GetAudioDataLen()} frames from {args[2]}: {player.StartPlayingFrom(int.Parse(args[2]))}");
            finished.WaitOne(600000);
            Console.WriteLine($"Finished after {watch.ElapsedMilliseconds} ms at frame {player.PlayedFrame}");
            return 0;
        }

        public static int Devices(string[] args)
        {
            var devices = new InputDevices(new RecorderDefaults());
            // The list is filled before Count and the indexer are used.
            devices.ReloadPresentDevices();
            for (int i = 0; i < devices.Count; i++)
                Console.WriteLine($"{devices[i].DevNumber}: {devices[i].ProductName} \"{devices[i].LocName}\" {devices[i].Type}");
            if (args.Length > 1)
            {
                // Prints both the chosen device number and the BestDeviceResult.
                int best = devices.FindBestDevice(args[1], out BestDeviceResult result);
                Console.WriteLine($"Best for {args[1]}: {best} ({result})");
            }
            return 0;
        }
    }
}
