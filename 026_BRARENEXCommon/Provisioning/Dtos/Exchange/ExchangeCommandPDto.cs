using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// A remote PowerShell command to run on the Exchange server (its name and its parameters).
    /// </summary>
    [DataContract]
    public class ExchangeCommandPDto : ExchangeSettingsPDto
    {
        [DataMember]
        public string Command { get; set; }

        [DataMember]
        public Dictionary<string, string> Parameters { get; set; }
    }

    /// <summary>
    /// What a remote PowerShell command answered: its outcome and the objects it wrote, one row each.
    /// </summary>
    [DataContract]
    public class ExchangeCommandResultPDto : StatusPDto
    {
        [DataMember]
        public List<Dictionary<string, string>> Rows { get; set; }
    }
}
