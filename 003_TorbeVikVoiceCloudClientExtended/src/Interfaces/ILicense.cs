/*
 * Declares uploading a product license and listing licenses stored in the cloud.
 */
using TorbeVik.Voice.Cloud.Data;

namespace TorbeVik.Voice.Cloud.ClientExtended.Interfaces
{
    public interface ILicense
    {
        bool StoreLicense(ILicenseDto license);
        LicenseListDto GetLicenses();
    }
}
