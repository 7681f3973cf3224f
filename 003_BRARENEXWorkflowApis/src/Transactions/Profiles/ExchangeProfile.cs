using BRARENEX.Common.Provisioning.Dtos;
using AutoMapper;
using BRARENEX.Common.Provisioning.Dtos.Exchange;
using BRARENEX.Common.Provisioning.Dtos.MS_SQL;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.AdminCenter;
using BRARENEX.Workflow.Apis.Models.Backups.Exchange;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.Web;
using BRARENEX.Workflow.Apis.Models.WebSettings;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    /// <summary>
    /// AutoMapper profile for mail server maps; Configure registers none, so nothing here is
    /// available to map.
    /// </summary>
    public class ExchangeProfile : Profile
    {
        protected override void Configure()
        {
        }
    }
}
