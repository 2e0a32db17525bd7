/*
 * Contract for a recorder started on a numbered device. It delivers bytes through HaveData and
 * input levels through InputLevelChanged, with settable microphone level and PCMAudioFormat.
 */
using TorbeVik.Voice.Base.Audio;
using System;

namespace TorbeVik.Voice.Base.AudioControl
{
    public interface IAudioRecorder
    {
        void Start(int DeviceNumber);
        void Stop();
        void Reinit();
        void Close();
        double MicrophoneLevel { get; set; }
        PCMAudioFormat Format { get; set; }
        bool IsRecording { get; }
        bool IsAvailable { get; }
        event DataReadyEventHandler HaveData;
        event EventHandler<InputLevelChangedEventArgs> InputLevelChanged;
    }
}
