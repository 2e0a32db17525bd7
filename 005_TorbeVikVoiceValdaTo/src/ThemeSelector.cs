namespace TorbeVik.Voice.ValdaTo.ThemeSelector
{
    /// <summary>
    /// Which look the application's dialogs take.
    /// </summary>
    public enum AuthType
    {
        Default
    }
}
