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
    }
}
