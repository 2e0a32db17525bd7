/*
 * Event data holding a byte buffer and an int size as public fields, set together or left at
 * defaults.
 */
using System;
using TorbeVik.Voice.Base.AudioControl;

namespace TorbeVik.Voice.Base.AudioControl
{
    public class DataReadyEventArgs : EventArgs
    {
        public Byte[] data;
        public int size;

        public DataReadyEventArgs()
        {
        }
        public DataReadyEventArgs(Byte[] data, int size)
        {
            this.data = data;
            this.size = size;
        }
    }
}
