using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.MailServer
{
    [DataContract]
    public class MailServerSettingsPDto
    {
    }
}
