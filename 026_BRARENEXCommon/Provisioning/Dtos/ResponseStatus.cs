using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos
{
    [DataContract]
    public enum ResponseStatus
    {
        [EnumMember]
        Success,
        [EnumMember]
        Error,
        [EnumMember]
        Undefined
    }
}
