using System.Net.Http.Headers;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Amazon;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class WebsitesTransaction : ServicesBaseTransaction, IWebsitesTransaction
    {
    }
}
