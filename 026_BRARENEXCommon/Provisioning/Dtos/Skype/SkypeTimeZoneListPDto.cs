using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Skype
{
    /// <summary>
    /// The time zones the Skype for Business server knows (for response group business hours).
    /// </summary>
    [DataContract]
    public class SkypeTimeZoneListPDto : StatusPDto
    {
        [DataMember]
        public List<SkypeTimeZonePDto> TimeZones { get; set; }
    }

    /// <summary>
    /// A time zone: its id, standard name and display name.
    /// </summary>
    [DataContract]
    public class SkypeTimeZonePDto
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string DisplayName { get; set; }
    }
}
