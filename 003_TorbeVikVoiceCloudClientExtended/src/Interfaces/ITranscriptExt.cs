/*
 * Declares starting a transcript session and reporting its progress.
 */
using TorbeVik.Voice.Cloud.Data;



namespace TorbeVik.Voice.Cloud.ClientExtended.Interfaces
{
    public interface ITranscriptExt
    {
        TranscriptDto StartTranscript(TaskType TaskType, string Channel, string Dictionary, string Description = null);
        /// <summary>
        /// ClientExtended returns 0 and sets LastErrorCode when TranscriptId is empty or not logged
        /// in.
        /// </summary>
        int ProgressTranscript(string TranscriptId, int Seconds, bool Finished);

    }
}
