using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// A public folder of an organization (Path is its identity, "\\Org\\Folder"); UserName and AccessRights name the permission an operation works on, EmailAddress the address.
    /// </summary>
    [DataContract]
    public class ExchangePFSettingPDto : ExchangeSettingsPDto
    {
        [DataMember]
        public string OrganizationName { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string ParentPath { get; set; }

        [DataMember]
        public string Path { get; set; }

        [DataMember]
        public string FolderType { get; set; }

        [DataMember]
        public string EmailAddress { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string AccessRights { get; set; }

        [DataMember]
        public string MailboxName { get; set; }
    }
}
