/*
 * Event data carrying the smallest and largest sample values. Note that the constructor takes the
 * minimum first, then the maximum.
 */
using System;

namespace TorbeVik.Voice.Base.AudioControl
{
    public class InputLevelChangedEventArgs : EventArgs
    {
        public InputLevelChangedEventArgs(float minValue, float maxValue)
        {
            this.MaxSample = maxValue;
            this.MinSample = minValue;
        }

        public float MaxSample { get; private set; }
        public float MinSample { get; private set; }
    }
}
