using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class Office365UserPDto
    {
        [DataMember]
        public string CrmEnvironmentCode { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string ExchangeMailDomain { get; set; }

        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public string LicGuid { get; set; }

        [DataMember]
        public string LicenseSkuPartNumber { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public string Upn { get; set; }

        [DataMember]
        public string UsageLocation { get; set; }
    }
}
