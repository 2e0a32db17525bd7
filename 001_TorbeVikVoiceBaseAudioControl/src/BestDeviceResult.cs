/*
 * Result values for a best-device choice: None, Unsupported, Supported or Selected.
 */
namespace TorbeVik.Voice.Base.AudioControl
{
    public enum BestDeviceResult
    {
        None,
        Unsupported,
        Supported,
        Selected
    }
}
