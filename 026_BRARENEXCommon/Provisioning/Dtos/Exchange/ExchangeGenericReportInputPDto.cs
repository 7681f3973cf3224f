using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// A report the Exchange server makes: the command that lists its objects (e.g. "Get-Mailbox")
    /// and the fields of each to answer.
    /// </summary>
    [DataContract]
    public class ExchangeGenericReportInputPDto : ExchangeSettingsPDto
    {
        [DataMember]
        public string ExchangeCommand { get; set; }

        [DataMember]
        public List<string> OutputFields { get; set; }
    }
}
