using BRARENEX.Workflow.Apis.Models.Servers;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class ServersTransaction
    {
        /// <summary>
        /// The servers a resources sync loaded (SkypeServicesTransaction); null until then.
        /// </summary>
        public ServersDto Servers { get; set; }
    }
}
