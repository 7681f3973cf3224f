using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// A report's records, each its fields by name.
    /// </summary>
    [DataContract]
    public class ExchangeGenericReportListPDto : StatusPDto
    {
        [DataMember]
        public List<Dictionary<string, string>> Records { get; set; }
    }
}
