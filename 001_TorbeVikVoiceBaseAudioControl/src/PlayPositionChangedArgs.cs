/*
 * Immutable event data for playback position: played and loaded frame counts plus an optional tag.
 */
using System;

namespace TorbeVik.Voice.Base.AudioControl
{
    public class PlayPositionChangedArgs : EventArgs
    {
        /// <summary>
        /// The two-argument form sets Tag to null.
        /// </summary>
        public PlayPositionChangedArgs(int playedFrame, int loadedFrame) : this(playedFrame, loadedFrame, null)
        {
        }
        public PlayPositionChangedArgs(int playedFrame, int loadedFrame, object tag)
        {
            this.PlayedFrame = playedFrame;
            this.LoadedFrame = loadedFrame;
            this.Tag = tag;
        }

        public int PlayedFrame { get; private set; }
        public int LoadedFrame { get; private set; }
        /// <summary>
        /// WavAudioSourceProvider passes its running byte total here as a boxed int.
        /// </summary>
        public object Tag { get; private set; }
    }
}
