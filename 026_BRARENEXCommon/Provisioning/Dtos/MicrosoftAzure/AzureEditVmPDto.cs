using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.MicrosoftAzure
{
    [DataContract]
    public class AzureEditVmPDto
    {
    }
}
