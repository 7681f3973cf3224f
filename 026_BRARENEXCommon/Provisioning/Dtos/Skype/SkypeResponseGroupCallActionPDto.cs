using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Skype
{
    [DataContract]
    public class SkypeResponseGroupCallActionPDto
    {
        [DataMember]
        public IEnumerable<SkypeUserDto> Agents { get; set; }

        [DataMember]
        public string AnsweringType { get; set; }

        [DataMember]
        public bool EnableCallAnonymous { get; set; }

        [DataMember]
        public bool EnableCallLog { get; set; }

        [DataMember]
        public bool EnableConferenceRecording { get; set; }

        [DataMember]
        public bool EnableTranscript { get; set; }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public string MessageType { get; set; }
    }
}
