/*
 * Maps sold add-on billing details both ways between the stored entity and its DTO, copying
 * members by matching names.
 */
using BRARENEX.Common.Provisioning.Dtos;
using AutoMapper;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.AddOns;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    public class ServiceCatalogProfile : Profile
    {
        public ServiceCatalogProfile()
        {
            // ModifiedDateTime is not filled from the entity, so it keeps the DTO's default.
            CreateMap<SoldItemBillingDetails, SoldAddOnBillingDetailDto>()
                .ForMember(se => se.ModifiedDateTime, opt => opt.Ignore());
            // The key is left unset, so a mapped DTO cannot change an entity's id.
            CreateMap<SoldAddOnBillingDetailDto, SoldItemBillingDetails>()
                .ForMember(se => se.SoldItemBillingDetailsId, opt => opt.Ignore());
        }
    }
}
