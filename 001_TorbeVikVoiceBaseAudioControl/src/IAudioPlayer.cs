/*
 * Contract for a player bound to an IAudioSource. It covers device detection, seeking and starting
 * from a position, stopping and closing. It also exposes frame position, seek steps, speed,
 * settings, last error and two events for playing state and finished playback.
 */
using System;

namespace TorbeVik.Voice.Base.AudioControl
{
    public interface IAudioPlayer
    {
        void RedetectDevices();
        int GetAudioDataLen();
        void SeekTo(int Position);
        bool StartPlayingFrom(int Position);
        bool StopPlaying();
        void Close();
        int CurrentSpeedSetting { get; set; }
        IAudioSource AudioSource { get; set; }
        int PlayedFrame { get; }
        int DeviceCount { get; }
        bool IsDeviceAvailable { get; }
        bool IsPlaying { get; }
        bool IsPlayingFinished { get; }
        int SeekBackwardFrame { get; }
        int SeekForwardFrame { get; }
        String LastError { get; set; }
        PlayerSettings Settings { get; set; }

        event EventHandler PlayingChanged;
        event EventHandler PlayingFinished;
    }
}
