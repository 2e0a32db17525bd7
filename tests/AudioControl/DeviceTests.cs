using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using TorbeVik.Voice.Base.Audio;
using TorbeVik.Voice.Base.AudioControl;
using TorbeVik.Voice.Base.Binder;
using Xunit;

namespace Tests.AudioControl
{
    /// <summary>
    /// Recording and playback on the winmm stand-in: capture reads WINMM_CAPTURE_FILE, playback
    /// writes WINMM_PLAYBACK_FILE.
    /// </summary>
    public class DeviceTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "winmm-" + Guid.NewGuid().ToString("N"));

        public DeviceTests()
        {
            Directory.CreateDirectory(folder);
            // By default two capture devices are present. The device-list test replaces this list
            // with three names.
            Environment.SetEnvironmentVariable("WINMM_CAPTURE_DEVICES", "Microphone (USB Audio);SpeechMike III");
            Environment.SetEnvironmentVariable("WINMM_CAPTURE_FILE", Path.Combine(folder, "in.raw"));
            Environment.SetEnvironmentVariable("WINMM_PLAYBACK_FILE", Path.Combine(folder, "out.raw"));
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        [Fact]
        public void RecordingDeliversTheCapturedSamplesAndLevels()
        {
            byte[] input = Signal.Voice(16000, 1);
            File.WriteAllBytes(Path.Combine(folder, "in.raw"), input);
            var recorded = new MemoryStream();
            int levels = 0;
            var recorder = new NAudioRecorder(new PCMAudioFormat(1, 16000, 16));
            // The lock and Interlocked keep the buffer and the counter correct in case these
            // events fire off the test thread.
            recorder.HaveData += (s, e) => { lock (recorded) recorded.Write(e.data, 0, e.size); };
            recorder.InputLevelChanged += (s, e) => Interlocked.Increment(ref levels);

            Assert.True(recorder.IsAvailable);
            recorder.Start(1);
            Thread.Sleep(1300);
            // Recording runs for 1300 ms. Only the first input.Length bytes are compared, since
            // recording may deliver more data after the file's contents.
            recorder.Stop();

            byte[] data;
            lock (recorded) data = recorded.ToArray();
            Assert.True(data.Length >= input.Length, data.Length.ToString());
            Assert.Equal(input, data.Take(input.Length));
            Assert.InRange(levels, 8, 16);
        }

        [Fact]
        public void MicrophoneLevelAndMuteGoThroughTheMixer()
        {
            // 3200 zero bytes give the recorder something to capture while the mixer settings are
            // changed.
            File.WriteAllBytes(Path.Combine(folder, "in.raw"), new byte[3200]);
            var recorder = new NAudioRecorder(new PCMAudioFormat(1, 16000, 16));
            recorder.Start(0);
            recorder.MicrophoneLevel = 40;
            recorder.Mute = true;
            Assert.True(recorder.Mute);

            // A separate MixerLine on device 0 reads back the controls the recorder set. The range
            // from 39.9 to 40.1 allows for rounding in Percent.
            var line = new NAudio.Mixer.MixerLine((IntPtr)0, 0, NAudio.Mixer.MixerFlags.WaveIn);
            Assert.InRange(line.Controls.OfType<NAudio.Mixer.UnsignedMixerControl>().Single().Percent, 39.9, 40.1);
            Assert.True(line.Controls.OfType<NAudio.Mixer.BooleanMixerControl>().Single().Value);

            recorder.Start(0);
            Assert.True(recorder.IsRecording);
            recorder.Stop();
            // The test expects Stop to clear the mute on the mixer again.
            Assert.False(line.Controls.OfType<NAudio.Mixer.BooleanMixerControl>().Single().Value);
        }

        /// <summary>
        /// Polls every 20 ms, up to 50 times per second given, and returns as soon as done is true.
        /// With 5 seconds that is at most 250 polls. The caller asserts afterwards, so a timeout
        /// shows up as a failed assert.
        /// </summary>
        private static void WaitUntil(Func<bool> done, int seconds)
        {
            for (int i = 0; i < seconds * 50 && !done(); i++) Thread.Sleep(20);
        }

        [Fact]
        public void PlaybackWritesTheDictationFromItsStartFrameAndFinishes()
        {
            byte[] pcm = Signal.Voice(16000, 1);
            var player = new NAudioPlayer(Signal.Dictation(pcm), null);
            int finished = 0, changes = 0;
            player.PlayingFinished += (s, e) => Interlocked.Increment(ref finished);
            player.PlayingChanged += (s, e) => Interlocked.Increment(ref changes);

            Assert.True(player.StartPlayingFrom(0));
            Assert.True(player.IsPlaying);
            WaitUntil(() => finished > 0, 5);

            Assert.Equal(1, finished);
            // Playback starts PocetBufferu frames of 320 bytes into the dictation, as the seeking
            // test also shows. With a PocetBufferu of 30, for example, out.raw is compared with
            // the input from byte 9600 onwards.
            int skipped = player.Settings.PocetBufferu * 320;
            byte[] played = File.ReadAllBytes(Path.Combine(folder, "out.raw"));
            Assert.Equal(pcm.Skip(skipped), played.Take(pcm.Length - skipped));
            // 100 is the input's frame count at 320 bytes per frame. The lower bound lets
            // PlayedFrame trail the end by up to 31 frames.
            Assert.InRange(player.PlayedFrame, 100 - 31, 100);
            Assert.False(player.IsPlaying);
            Assert.True(player.IsPlayingFinished);
            // Exactly two PlayingChanged events are expected over one start and one natural
            // finish.
            Assert.Equal(2, changes);
        }

        [Fact]
        public void SpeedSettingsChangeRateOrTempo()
        {
            byte[] pcm = Signal.Voice(16000, 2);
            var player = new NAudioPlayer(Signal.Dictation(pcm), new PlayerSettings { ZachovaniTonuHlasu = false });
            player.CurrentSpeedSetting = 3;
            var watch = System.Diagnostics.Stopwatch.StartNew();
            player.StartPlayingFrom(0);
            // The wait ends at frame 190, at the end of playback, or when playback stops. The
            // elapsed-time range is what the test accepts for speed setting 3 with
            // ZachovaniTonuHlasu off.
            WaitUntil(() => player.IsPlayingFinished || !player.IsPlaying || player.PlayedFrame >= 190, 5);
            Assert.InRange(watch.ElapsedMilliseconds, 500, 1600);
            player.StopPlaying();

            // Deleting out.raw means the length measured below comes only from the second player.
            File.Delete(Path.Combine(folder, "out.raw"));
            player = new NAudioPlayer(Signal.Dictation(pcm), new PlayerSettings { ZachovaniTonuHlasu = true });
            player.CurrentSpeedSetting = 3;
            int finished = 0;
            player.PlayingFinished += (s, e) => Interlocked.Increment(ref finished);
            player.StartPlayingFrom(0);
            WaitUntil(() => finished > 0, 5);
            player.StopPlaying();
            int played = (int)new FileInfo(Path.Combine(folder, "out.raw")).Length;
            // With ZachovaniTonuHlasu on, the test checks the number of bytes played instead of
            // the time. The expected value is half of the input after 60 frames, plus or minus
            // 6400. For 64000 input bytes that is (64000 − 19200) / 2 = 22400, accepted between
            // 16000 and 28800.
            Assert.InRange(played, (pcm.Length - 60 * 320) / 2 - 6400, (pcm.Length - 60 * 320) / 2 + 6400);
        }

        [Fact]
        public void DeviceListNamesTheCaptureDevicesAndPicksTheBest()
        {
            // The third name is longer than ProductName keeps. The asserts expect it lower-cased
            // and cut to 31 characters, and its LocName to end in "...)".
            Environment.SetEnvironmentVariable("WINMM_CAPTURE_DEVICES", "Microphone (USB Audio);SpeechMike III;Line In (Rear Panel Connector Jack 2)");
            var defaults = new RecorderDefaults();
            // The default keyed speechmike gives the SpeechMike device a DefVolume of 80 in
            // devices but not in plain. Its empty LocName still leaves that device named
            // SpeechMike.
            defaults.Defaults["speechmike"] = new RecorderDefault { LocName = "", Volume = 80 };
            var devices = new InputDevices(defaults);
            var plain = new InputDevices(new RecorderDefaults());

            devices.ReloadPresentDevices();
            plain.ReloadPresentDevices();

            Assert.Equal(3, devices.Count);
            Assert.Equal("USB microphone", devices[0].LocName);
            Assert.Equal(80, devices["SpeechMike III"].DefVolume);
            Assert.Equal("SpeechMike", devices[1].LocName);
            Assert.Equal("line in (rear panel connector j", devices[2].ProductName);
            Assert.Equal(InputDeviceType.NotSupported, devices[2].Type);
            Assert.Equal("Line in (rear panel connector j...)", devices[2].LocName);
            // An index past the last device gives null, not an exception.
            Assert.Null(devices[3]);

            // A name matching a present device apart from case is Selected at its index. For an
            // unknown name, devices falls back to the SpeechMike, which has a default, as
            // Supported, while plain falls back to index 0 as Unsupported. A null name gives -1
            // and None.
            Assert.Equal(2, devices.FindBestDevice("Line In (Rear Panel Connector J", out var best));
            Assert.Equal(BestDeviceResult.Selected, best);
            Assert.Equal(1, devices.FindBestDevice("Headset", out best));
            Assert.Equal(BestDeviceResult.Supported, best);
            Assert.Equal(0, plain.FindBestDevice("Headset", out best));
            Assert.Equal(BestDeviceResult.Unsupported, best);
            Assert.Equal(-1, plain.FindBestDevice(null, out best));
            Assert.Equal(BestDeviceResult.None, best);
        }

        [Fact]
        public void SeekingRestartsAtTheFrameWithinTheDictation()
        {
            var player = new NAudioPlayer(Signal.Dictation(Signal.Voice(16000, 3)), new PlayerSettings { SeekStep = 100 });
            player.StartPlayingFrom(0);
            Thread.Sleep(300);

            player.SeekTo(200);
            Assert.True(player.IsPlaying);
            Thread.Sleep(300);
            // Playback restarts PocetBufferu frames after the frame sought, as CreateWaveOut shifts it.
            int at = player.PlayedFrame;
            Assert.InRange(at, 200 + player.Settings.PocetBufferu, 200 + player.Settings.PocetBufferu + 60);
            // With SeekStep 100, the backward target sits about 100 frames behind the current
            // frame, with up to 30 more as playback moves on. The forward target is counted from
            // the frame sought: 200 + 100 = 300.
            Assert.InRange(player.SeekBackwardFrame, at - 100, at - 100 + 30);
            Assert.Equal(300, player.SeekForwardFrame);
            player.StopPlaying();
            Assert.False(player.IsPlaying);
        }
    }
}
