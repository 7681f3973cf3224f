/*
 * Declares recording one violated resource and searching the recorded ones. The add call returns a
 * ViolatedResourceDto.
 */
using BRARENEX.Workflow.Apis.Models.BandWidthUsage;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IViolatedResourcesTransaction
    {
        ViolatedResourceDto AddViolatedResource(ViolatedResourceDto violatedResource);

        ViolatedResourcesDto GetViolatedResources(ViolatedResourcesSearchDto resourcesSearch);
    }
}
