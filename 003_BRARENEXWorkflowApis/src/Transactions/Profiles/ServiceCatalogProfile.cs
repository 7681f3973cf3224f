using BRARENEX.Common.Provisioning.Dtos;
using AutoMapper;
using BRARENEX.Common.Provisioning.Dtos.Mailbox;
using BRARENEX.Common.Provisioning.Dtos.MS_SQL;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.Account;
using BRARENEX.Workflow.Apis.Models.AddOns;
using BRARENEX.Workflow.Apis.Models.AdminCenter;
using BRARENEX.Workflow.Apis.Models.AdminCenter.ServiceCatalog;
using BRARENEX.Workflow.Apis.Models.Mailbox;
using BRARENEX.Workflow.Apis.Models.Security;
using BRARENEX.Workflow.Apis.Models.Users;
using BRARENEX.Workflow.Apis.Models.Web;
using BRARENEX.Workflow.Apis.Models.WebSettings;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    /// <summary>
    /// Maps billing details of sold add-ons in both directions between stored records and DTOs.
    /// </summary>
    public class ServiceCatalogProfile : Profile
    {
        protected override void Configure()
        {
            // ModifiedDateTime is not taken from the record, so the DTO's value stays as it was
            // before mapping.
            CreateMap<SoldItemBillingDetails, SoldAddOnBillingDetailDto>()
                .ForMember(se => se.ModifiedDateTime, opt => opt.Ignore());
            // Id is ignored so mapping a DTO onto a stored record never overwrites its key; a new
            // record keeps its default Id.
            CreateMap<SoldAddOnBillingDetailDto, SoldItemBillingDetails>()
                .ForMember(se => se.Id, opt => opt.Ignore());
        }
    }
}
