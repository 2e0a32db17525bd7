/*
 * Serializable player options with defaults: PocetBufferu 30, ZachovaniTonuHlasu true, SeekStep
 * 500.
 */
using System;
using TorbeVik.Voice.Base.Helper;

namespace TorbeVik.Voice.Base.AudioControl
{
    [Serializable]
	public class PlayerSettings
    {
        public int PocetBufferu = 30;
        public bool ZachovaniTonuHlasu = true;
        public int SeekStep = 500;
    }
}
