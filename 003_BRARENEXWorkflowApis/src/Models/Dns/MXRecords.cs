/*
 * Carries a list of MX records, each pairing a priority and host name as strings.
 */
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Dns
{
    public class MXRecords
    {
        public IList<MXRecord> SpamExpertsMXRecords { get; set; }
    }

    public class MXRecord
    {
        public string Priority { get; set; }
        public string HostRecord { get; set; }
    }
}
