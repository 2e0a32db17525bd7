/*
 * WCF service contract with operations to ping, shut down, log a Transcriptor in and out, and
 * start or stop a scenario service.
 */
using System.ServiceModel;

namespace TorbeVik.Voice.ValdaTo
{
    /// <summary>
    /// Clients must use this same contract namespace, or their messages will not match these
    /// operations.
    /// </summary>
    [ServiceContract(Namespace = "http://TorbeVik.Voice.ValdaTo")]
    public interface ITransManager
    {
        [OperationContract]
        void Ping();

        [OperationContract]
        void ShutDown();

        [OperationContract]
        bool LogInTranscriptor(string mode, string serverAddress, string serverProxy, string serialNumber, string userEmail, string userName, string userSurname, string localLicence, out string newLocalLicence, out uint licCode);

        [OperationContract]
        bool LogOutTranscriptor();

        [OperationContract]
        bool StartScenarioService(string dataCachePath, string dataCacheCache);

        [OperationContract]
        bool StopScenarioService();
    }
}
