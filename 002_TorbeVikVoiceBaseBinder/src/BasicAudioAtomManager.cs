/*
 * Exposes a flat store of audio atoms in two ways: as an IAudioSource, where the length is the
 * atom count and each item is one atom, and as an IStreamStorage that writes and reads its Audio
 * and Mapping lists as a stream of type 10 through DataExport. Save reports where its stream
 * starts and how many bytes it took, so the caller can record that in the file header. Load and
 * GetInfo refuse any other stream type. Every stream method holds Lock for its whole run, so no
 * part can be added while data is written or replaced.
 */
using System.IO;
using TorbeVik.Voice.Base.Audio;

namespace TorbeVik.Voice.Base.Binder;
public class BasicAudioAtomManager : BasicAudioManager<AudioAtom>, TorbeVik.Voice.Base.AudioControl.IAudioSource, IStreamStorage
{
    #region Požadavky na rozhraní IAudioSource
    public virtual int GetAudioDataLen()
    {
        return AtomCount;
    }

    public virtual AudioAtom GetAudioData(int Idx)
    {
        return GetAtom(Idx);
    }
    #endregion
    #region Constructors
    public BasicAudioAtomManager() { }
    #endregion
    #region IStreamManager
    public virtual bool Save(BinaryWriter F, out TTAHeader.StreamRec Params, out string ErrorMessage, ProgressInfo ProgressInfo)
    {
        lock (Lock)
        {
            Params = null;
            ProgressInfo.Progress(0, Properties.Resources.Export_Message_SaveAudio, false, out var Cancelled);
            if (Cancelled) { ErrorMessage = Properties.Resources.Export_Error_Cancelled; return false; }

            var StreamParams = new TTAHeader.StreamRec();
            StreamParams.Content = TTAHeader.StreamContent.Audio;
            StreamParams.Type = 10;
            // Offset is taken before anything is written, and Length is the position difference
            // afterwards: a start at 128 and an end at 4224 give Length 4096.
            StreamParams.Offset = (int)F.BaseStream.Position;

            if (!DataExport.Save10(F, Audio, Mapping, out ErrorMessage, ProgressInfo)) return false;

            StreamParams.Length = (int)F.BaseStream.Position - StreamParams.Offset;
            Params = StreamParams;
            ErrorMessage = null;
            return true;
        }
    }
    public virtual bool Load(BinaryReader F, int StreamType, ref int DataAvailable, out string ErrorMessage, ProgressInfo ProgressInfo)
    {
        lock (Lock)
        {
            // Clearing comes first, so a cancelled or wrongly typed load still leaves the store
            // empty. A failed Load10 is cleared again because it has already replaced Audio and
            // Mapping through its out parameters.
            Clear();
            ProgressInfo.Progress(0, Properties.Resources.Export_Message_LoadAudio, false, out var Cancelled);
            if (Cancelled) { ErrorMessage = Properties.Resources.Export_Error_Cancelled; return false; }
            if (StreamType != 10) { ErrorMessage = Properties.Resources.Export_ErrorFormat_UnknownStreamType; return false; } //není audio formát
            if (!DataExport.Load10(F, ref DataAvailable, out Audio, out Mapping, out ErrorMessage, ProgressInfo))
            {
                Clear();
                return false;
            }
            ErrorMessage = null;
            return true;
        }
    }
    public virtual bool GetInfo(BinaryReader F, int StreamType, ref int DataAvailable, ref StorageInfo Info, out string ErrorMessage)
    {
        lock (Lock)
        {
            if (StreamType != 10) { ErrorMessage = Properties.Resources.Export_ErrorFormat_UnknownStreamType; return false; } //není audio formát
            if (!DataExport.GetInfo10(F, ref DataAvailable, ref Info, out ErrorMessage)) return false;
            ErrorMessage = null;
            return true;
        }
    }
    #endregion
}
