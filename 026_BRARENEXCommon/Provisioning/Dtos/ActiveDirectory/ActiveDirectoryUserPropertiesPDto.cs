using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.ActiveDirectory
{
    /// <summary>
    /// A user's or contact's general profile.
    /// </summary>
    [DataContract]
    public class ActiveDirectoryUserPropertiesPDto : ActiveDirectoryUserPDto
    {
        [DataMember]
        public string Initials { get; set; }

        [DataMember]
        public string Office { get; set; }

        [DataMember]
        public string StreetAddress { get; set; }

        [DataMember]
        public string ZipCode { get; set; }

        [DataMember]
        public string City { get; set; }

        [DataMember]
        public string State { get; set; }

        [DataMember]
        public string Country { get; set; }

        [DataMember]
        public string JobTitle { get; set; }

        [DataMember]
        public string Company { get; set; }

        [DataMember]
        public string Department { get; set; }

        [DataMember]
        public string BusinessPhone { get; set; }

        [DataMember]
        public string HomePhone { get; set; }

        [DataMember]
        public string MobilePhone { get; set; }

        [DataMember]
        public string Fax { get; set; }

        [DataMember]
        public string WebPage { get; set; }

        [DataMember]
        public string Notes { get; set; }
    }
}
