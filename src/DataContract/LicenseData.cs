/*
 * Bundles license state for transfer: license text, an ELicenseStatus, an ESoftRegisterState held
 * in SoftVersion, registration info, and two feature flags alongside a status string.
 */
using System.Runtime.Serialization;

namespace NordaLio.DataContract
{
    [DataContract]
    public class LicenseData
    {
        [DataMember]
        public string LicenseInfo;

        [DataMember]
        public ELicenseStatus LicenseStatus;

        [DataMember]
        public ESoftRegisterState SoftVersion;

        [DataMember]
        public RegShopInfo SoftRegInfo;

        [DataMember]
        public bool HasOpenBoosAssistant;

        [DataMember]
        public string BoosAssistantStatus;

        [DataMember]
        public bool HasOpenWebCloud;
    }
}
