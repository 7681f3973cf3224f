using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// An e-mail address.
    /// </summary>
    [DataContract]
    public class EmailAddressPDto
    {
        [DataMember]
        public string EmailAddress { get; set; }
    }
}
