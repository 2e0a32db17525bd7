using System.Collections.Generic;

namespace TorbeVik.Voice.Cloud.Data
{
    /// <summary>
    /// User details as key/value pairs.
    /// </summary>
    public class InfoDto : List<InfoValueDto>
    {
    }

    public class InfoValueDto
    {
        public string key { get; set; }
        public string value { get; set; }
    }

    /// <summary>
    /// A product licence as the cloud stores it for the user.
    /// </summary>
    public interface ILicenseDto
    {
        string Product { get; }
        string License { get; }
    }

    public class LicenseDto : ILicenseDto
    {
        public string Product { get; set; }
        public string License { get; set; }
    }

    public class LicenseListDto : List<LicenseDto>
    {
    }

    public enum TaskType
    {
        Dictation,
        Transcription
    }

    /// <summary>
    /// A transcript session; Id names it when its progress is reported.
    /// </summary>
    public class TranscriptDto
    {
        public string Id { get; set; }
        public TaskType TaskType { get; set; }
        public string Channel { get; set; }
        public string Dictionary { get; set; }
        public string Description { get; set; }
    }
}
