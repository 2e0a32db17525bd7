/*
 * Declares logging in with an existing session ID, returning success as bool.
 */
namespace TorbeVik.Voice.Cloud.ClientExtended.Interfaces
{
    interface IAuthExt
    {
        bool Login(string SessionId);
    }
}
