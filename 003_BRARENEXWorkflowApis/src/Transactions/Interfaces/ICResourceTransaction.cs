using System.Collections.Generic;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.CResource;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Adding, updating, getting, deleting and listing CResource records.
    /// </summary>
    public interface ICResourceTransaction
    {
        CResourceDto AddCResource(CResourceDto cResourceDetails);
        UpdateCResourceDto UpdateCResource(UpdateCResourceDto cResourceDetails);
        CResourceDto GetCResourceDetails(int cResourceId);
        StatusDto DeleteCResource(int cResourceId, int apiUserId);
        CResourcesDto GetAllCResources(CResourceSearchDto searchDetails);

        /// <summary>
        /// The resource components the owner holds for a CResource (0 for a new one), each with the provider
        /// that provisions it.
        /// </summary>
        List<ResourceComponent> SetupHoldingForCRes(int ownerId, int cResourceId);
    }
}
