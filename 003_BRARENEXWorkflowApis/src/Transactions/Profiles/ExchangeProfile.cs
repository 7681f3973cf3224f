using BRARENEX.Common.Provisioning.Dtos;
using AutoMapper;
using BRARENEX.Common.Provisioning.Dtos.Exchange;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.Exchange;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    /// <summary>
    /// AutoMapper profile for mail server maps: the public folder transaction's workflow resources
    /// to the DTOs it hands on.
    /// </summary>
    public class ExchangeProfile : Profile
    {
        public ExchangeProfile()
        {
            CreateMap<ExchangePublicFolderTransaction.Resource, ExchangePublicFolderTransaction.ResourceDto>();
        }
    }
}
