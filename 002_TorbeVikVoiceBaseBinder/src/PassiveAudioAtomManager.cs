/*
 * An audio-atom store that offers the same IAudioSource view and the same type 10 stream save,
 * load and info as the basic atom manager. Its constructors accept data as nested part lists, as a
 * flat list with its Mapping, as a single part, or as another store whose parts are taken over.
 * Taking parts from another store flattens them into Audio and into a Mapping of end offsets.
 * Stream methods run under Lock, and Load swaps in the lists produced by Load10.
 */
using System.IO;
using TorbeVik.Voice.Base.Audio;

namespace TorbeVik.Voice.Base.Binder;
public class PassiveAudioAtomManager : PassiveAudioManager<AudioAtom>, TorbeVik.Voice.Base.AudioControl.IAudioSource, IStreamStorage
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
    public PassiveAudioAtomManager() : base(new(), new()) { }
    public PassiveAudioAtomManager(System.Collections.Generic.List<System.Collections.Generic.List<AudioAtom>> Audio) : base(Audio) { }
    public PassiveAudioAtomManager(System.Collections.Generic.List<AudioAtom> Audio, System.Collections.Generic.List<int> Mapping) : base(Audio, Mapping) { }
    public PassiveAudioAtomManager(System.Collections.Generic.List<AudioAtom> AudioPart) : base(AudioPart) { }
    /// <summary>
    /// Works part by part: source parts of 4 and 1 atoms give Audio 5 atoms and Mapping [4, 5]. No
    /// Clone is called here, so the atoms added are the ones GetPart returns.
    /// </summary>
    public PassiveAudioAtomManager(IPassiveAudioStorage<AudioAtom> ShallowCopy) : base(new(), new())
        {
            for (int i = 0; i < ShallowCopy.PartCount; i++)
            {
                Audio.AddRange(ShallowCopy.GetPart(i));
                Mapping.Add(Audio.Count);
            }
        }
    #endregion
    #region IStreamManager
    public virtual bool Save(BinaryWriter F, out TTAHeader.StreamRec Params, out string ErrorMessage, ProgressInfo ProgressInfo) {
            lock(Lock)
            {
                Params = null;
                ProgressInfo.Progress(0, Properties.Resources.Export_Message_SaveAudio, false, out var Cancelled);
                if (Cancelled) { ErrorMessage = Properties.Resources.Export_Error_Cancelled; return false; }

                var StreamParams = new TTAHeader.StreamRec();
                StreamParams.Content = TTAHeader.StreamContent.Audio;
                StreamParams.Type = 10;
                // The offset is read before Save10 writes, and the length is the position
                // difference afterwards, which gives the record the caller stores in the header.
                StreamParams.Offset = (int)F.BaseStream.Position;
                if (!DataExport.Save10(F, Audio, Mapping, out ErrorMessage, ProgressInfo)) return false;
                StreamParams.Length = (int)F.BaseStream.Position - StreamParams.Offset;
                Params = StreamParams;
                ErrorMessage = null;
                return true;
            }
    }
    public virtual bool Load(BinaryReader F, int StreamType, ref int DataAvailable, out string ErrorMessage, ProgressInfo ProgressInfo) {
            lock (Lock)
            {
                // New empty lists are assigned first, so a cancel or a wrong stream type leaves
                // the store empty. After a Load10 failure they are replaced again because its out
                // parameters have already overwritten Audio and Mapping.
                Audio = new();
                Mapping = new();
                ProgressInfo.Progress(0, Properties.Resources.Export_Message_LoadAudio, false, out var Cancelled);
                if (Cancelled) { ErrorMessage = Properties.Resources.Export_Error_Cancelled; return false; }
                if (StreamType != 10) { ErrorMessage =  Properties.Resources.Export_ErrorFormat_UnknownStreamType; return false; } //není audio formát
                if (!DataExport.Load10(F, ref DataAvailable, out Audio, out Mapping, out ErrorMessage, ProgressInfo))
                {
                    Audio = new();
                    Mapping = new();
                    return false;
                }
                ErrorMessage = null;
                return true;
            }
    }
    public virtual bool GetInfo(BinaryReader F, int StreamType, ref int DataAvailable, ref StorageInfo Info, out string ErrorMessage) {
            lock (Lock)
            {
                if (StreamType != 10) { ErrorMessage =  Properties.Resources.Export_ErrorFormat_UnknownStreamType; return false; } //není audio formát
                if (!DataExport.GetInfo10(F, ref DataAvailable, ref Info, out ErrorMessage)) return false;
                ErrorMessage = null;
                return true;
            }
    }
    #endregion
}
