/*
 * Writes and reads a list of strings as a stream of type 20 through DataExport, giving the text
 * half of a saved file the same stream interface as the audio store. Save returns the start offset
 * and byte length of what it wrote. Load reads into a local list and replaces Data only at the
 * end. GetInfo only checks the type and forwards to GetInfo20. Each method holds Lock for its
 * whole run.
 */
using System.IO;

namespace TorbeVik.Voice.Base.Binder;
public class BasicTextStringManager : BasicTextManager<string>, IStreamStorage
{
    #region Constructors
    public BasicTextStringManager() { }
    #endregion
    #region Výstupní proudy
    public virtual bool Save(BinaryWriter F, out TTAHeader.StreamRec Params, out string ErrorMessage, ProgressInfo ProgressInfo)
    {
        lock (Lock)
        {
            Params = null;
            ProgressInfo.Progress(0, Properties.Resources.Export_Message_SaveText, false, out var Cancelled);
            if (Cancelled) { ErrorMessage = Properties.Resources.Export_Error_Cancelled; return false; }

            var StreamParams = new TTAHeader.StreamRec();
            StreamParams.Content = TTAHeader.StreamContent.Text;
            StreamParams.Type = 20;
            // Offset is the writer position before Save20 runs, and Length is the number of bytes
            // written after it: positions 500 and 620 give a Length of 120.
            StreamParams.Offset = (int)F.BaseStream.Position;

            if (!DataExport.Save20(F, Data, out ErrorMessage, ProgressInfo)) return false;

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
            ProgressInfo.Progress(0, Properties.Resources.Export_Message_LoadText, false, out var Cancelled);
            if (Cancelled) { ErrorMessage = Properties.Resources.Export_Error_Cancelled; return false; }

            if (StreamType != 20) { ErrorMessage = Properties.Resources.Export_ErrorFormat_UnknownStreamType; return false; } //není text formát
            if (!DataExport.Load20(F, ref DataAvailable, out var Data, out ErrorMessage, ProgressInfo)) return false;
            // A second progress call follows the read. A cancel there returns false before Data is
            // touched, so on any failure the previous text stays as it was; the audio store, by
            // contrast, clears first.
            ProgressInfo.Progress(int.MaxValue, null, true, out Cancelled);
            if (Cancelled) { ErrorMessage = Properties.Resources.Export_Error_Cancelled; return false; }

            this.Data = Data;
            ErrorMessage = null;
            return true;
        }
    }

    public virtual bool GetInfo(BinaryReader F, int StreamType, ref int DataAvailable, ref StorageInfo Info, out string ErrorMessage)
    {
        lock(Lock)
        {
            if (StreamType != 20) { ErrorMessage = Properties.Resources.Export_ErrorFormat_UnknownStreamType; return false; } //není text formát
            if (!DataExport.GetInfo20(F, ref DataAvailable, ref Info, out ErrorMessage)) return false;
            ErrorMessage = null;
            return true;
        }
    }
    #endregion
}
