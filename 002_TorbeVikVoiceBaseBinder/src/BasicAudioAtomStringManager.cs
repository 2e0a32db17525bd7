/*
 * Pairs an audio-atom store with a string store so that audio part i belongs with text i. Both are
 * saved or loaded together with a metadata dictionary as one file, through DataExport and
 * TTALoader. Save first checks that both sides have the same part count and are the concrete types
 * that can write streams. Load builds new stores and swaps them in only after both streams have
 * been read. LoadMetaInfo reads only the header metadata and does not touch any instance.
 */
using TorbeVik.Voice.Base.Audio;
using TorbeVik.Voice.Base.Binder.Properties;
using TorbeVik.Voice.Base.Helper;
using System.Collections.Generic;

namespace TorbeVik.Voice.Base.Binder;
public class BasicAudioAtomStringManager : BasicStampManager<AudioAtom, string>
{
    /// <summary>
    /// Key/value pairs that are written with the file and replaced from the file header after a
    /// successful Load.
    /// </summary>
    public SerializableDictionary<string, string> MetaInfo;

    #region Constructors
    public BasicAudioAtomStringManager(BasicAudioAtomManager AudioStorage, BasicTextStringManager TextStorage) : base(AudioStorage, TextStorage) { }
    public BasicAudioAtomStringManager() : base(new BasicAudioAtomManager(), new BasicTextStringManager()) { }
    #endregion

    #region PassiveAudioTextStringManager
    public override string GetPartTextText(int PartIdx)
    {
        return GetPartText(PartIdx);
    }

    public bool Save(string FileName, out string ErrorMessage, ProgressInfo ProgressInfo)
    {
        if (AudioStorage.PartCount != TextStorage.PartCount) { ErrorMessage = Resources.Export_ErrorSaving_InvalidTimestamps; return false; }
        // The base keeps both storages as interfaces, so these type checks are what make the casts
        // in the SaveStreams call valid.
        if (!(AudioStorage is BasicAudioAtomManager)) { ErrorMessage =  Resources.Export_ErrorSaving_InternalError; return false; }
        if (!(TextStorage is BasicTextStringManager)) { ErrorMessage =  Resources.Export_ErrorSaving_InternalError; return false; }
        if (!DataExport.SaveStreams(FileName, AudioStorage.PartCount, MetaInfo, out ErrorMessage, ProgressInfo,
                                ((BasicAudioAtomManager)AudioStorage), ((BasicTextStringManager)TextStorage))) return false;
        ErrorMessage = null;
        return true;
    }

    public static bool LoadMetaInfo(string FileName, out Dictionary<string, string> MetaInfo, out string ErrorMessage)
    {
        MetaInfo = null;
        var Loader = TTALoader.LoadTTAHeader(FileName, out ErrorMessage);
        if (Loader == null) { return false; }

        // Files without bit 32 set in VerzeSouboru are rejected. The file is closed both on that
        // path and after the metadata has been read.
        if ((Loader.VerzeSouboru & 32) == 0)
        {
            ErrorMessage =  Resources.Export_ErrorFormat_UnsupportedVersion;
            Loader.CloseTTAFile();
            return false;
        }

        MetaInfo = Loader.MetaInfo;
        Loader.CloseTTAFile();

        ErrorMessage = null;
        return true;
    }

    public bool Load(string FileName, out string ErrorMessage, ProgressInfo ProgressInfo)
    {
        // MetaInfo is cleared before anything else, so after a failed load it is null while
        // AudioStorage and TextStorage still hold their previous parts.
        MetaInfo = null;
        ProgressInfo.Progress(0, null, false, out var Cancelled);
        if (Cancelled) { ErrorMessage = Resources.Export_Error_Cancelled; return false; }
        var Loader = TTALoader.LoadTTAHeader(FileName, out ErrorMessage);
        if (Loader == null) { return false; }

        if ((Loader.VerzeSouboru & 32) > 0)
        {
            var AudioStorage = new BasicAudioAtomManager();
            var TextStorage = new BasicTextStringManager();
            // The audio and text loads each get a child ProgressInfo built from the caller's, with
            // bounds 5–50 and 50–95, and the caller is set to 100 at the end.
            if (!DataExport.LoadStreams(Loader.Reader, TTAHeader.StreamContent.Audio, AudioStorage, Loader.Streams, out ErrorMessage, new ProgressInfo(ProgressInfo, 5, 50)))
            {
                Loader.CloseTTAFile();
                return false;
            }
            if (!DataExport.LoadStreams(Loader.Reader, TTAHeader.StreamContent.Text, TextStorage, Loader.Streams, out ErrorMessage, new ProgressInfo(ProgressInfo, 50, 95)))
            {
                Loader.CloseTTAFile();
                return false;
            }

            this.AudioStorage = AudioStorage;
            this.TextStorage = TextStorage;
            this.MetaInfo = Loader.MetaInfo;
            Loader.CloseTTAFile();
            ProgressInfo.Progress(100, null);
            ErrorMessage = null;
            return true;
        }
        else
        {
            Loader.CloseTTAFile();
            ProgressInfo.Progress(100, null);
            ErrorMessage = Resources.Export_ErrorFormat_UnsupportedVersion;
            return false;
        }
    }
    #endregion
}
