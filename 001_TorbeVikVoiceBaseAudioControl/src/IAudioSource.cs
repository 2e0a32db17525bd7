/*
 * Indexed store of AudioAtom blocks: a count plus lookup by index.
 */
using TorbeVik.Voice.Base.Audio;

namespace TorbeVik.Voice.Base.AudioControl
{
    public interface IAudioSource
    {
        int GetAudioDataLen();
        AudioAtom GetAudioData(int Idx);
    }
}
