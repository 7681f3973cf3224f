using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// The general profile of a mailbox or mail contact.
    /// </summary>
    [DataContract]
    public class ExchGeneralPropertiesPDto
    {
        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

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

        [DataMember]
        public string EmailAddress { get; set; }
    }
}
