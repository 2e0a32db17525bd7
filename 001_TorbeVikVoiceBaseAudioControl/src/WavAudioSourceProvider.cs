/*
 * Streams PCM bytes to NAudio by walking the AudioAtom frames of an IAudioSource from a given
 * start frame. Read fills the caller's buffer across frame boundaries and keeps pos as the offset
 * inside the current frame between calls. As each frame is used up, it advances playedframe and
 * loadedframe together. It raises PlayPositionChanged after every finished frame and on reaching
 * the end, passing the running byte total as the tag.
 */
using System;
using NAudio.Wave;
using TorbeVik.Voice.Base.Audio;


namespace TorbeVik.Voice.Base.AudioControl
{
    public class WavAudioSourceProvider : AudioSourceProvider
    {
        private int pos;
        private int bytesPlayed;

        public WavAudioSourceProvider(IAudioSource audioSource, int startFrame, PCMAudioFormat pcmFormat)
        {
            waveFormat = new WaveFormat(pcmFormat.SampleRate, pcmFormat.BitsPerSample, pcmFormat.Channels);
            this.audioSource = audioSource;

            playedframe = startFrame;
            loadedframe = startFrame;
            pos = 0;
            bytesPlayed = 0;
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            if (audioSource == null)
                throw new Exception("Not defined AudioSource.");

            // An empty source returns 0 bytes and raises no event.
            if (audioSource.GetAudioDataLen() == 0) return 0;

            if (playedframe < 0) playedframe = 0;

            int BytesInCurBuff = 0;
            while (BytesInCurBuff < count)
            {
                // Past the last frame the loop stops early, so fewer than count bytes can be
                // returned.
                if (playedframe >= audioSource.GetAudioDataLen())
                {
                    OnPlayPositionChanged(playedframe, loadedframe, bytesPlayed + BytesInCurBuff);
                    break;
                }

                int cp = count - BytesInCurBuff;
                AudioAtom Aa = audioSource.GetAudioData(playedframe);

                if (pos < 0 || pos >= Aa.GetDataLength()) throw new Exception("Bad position value in the AudioAtom buffer " + pos.ToString() + " in " + playedframe.ToString());

                int len = Aa.GetDataLength() - pos;
                // The request ends inside this frame, so pos is kept for the next call; for
                // example, with a 1000-byte frame, pos 0 and cp 300, pos becomes 300.
                if (cp < len)
                {
                    Buffer.BlockCopy(Aa.GetData(), pos, buffer, offset + BytesInCurBuff, cp);
                    BytesInCurBuff += cp;
                    pos += cp;
                }
                else
                {
                    // The rest of the frame fits, so copy it and move to the next frame at offset
                    // 0.
                    Buffer.BlockCopy(Aa.GetData(), pos, buffer, offset + BytesInCurBuff, len);
                    BytesInCurBuff += len;
                    pos = 0;
                    playedframe++;
                    loadedframe++;
                    OnPlayPositionChanged(playedframe, loadedframe, bytesPlayed + BytesInCurBuff);
                }
            }

            // Running total across calls, used as the event tag on later reads.
            bytesPlayed += BytesInCurBuff;

            return BytesInCurBuff;
        }
    }
}
