/*
 * Handler signature for IAudioRecorder.HaveData, taking the sender and DataReadyEventArgs.
 */
using System;

namespace TorbeVik.Voice.Base.AudioControl
{
    public delegate void DataReadyEventHandler(Object Sender, DataReadyEventArgs e);
}
