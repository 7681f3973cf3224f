using BRARENEX.Common.Provisioning.Dtos;
using AutoMapper;
using BRARENEX.Common.Provisioning.Dtos.Exchange;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.Exchange;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    /// <summary>
    /// AutoMapper profile for mail server maps; Configure registers none, so nothing here is
    /// available to map.
    /// </summary>
    public class ExchangeProfile : Profile
    {
        public ExchangeProfile()
        {
        }
    }
}
