/*
 * Declares creating, updating, listing, deleting and looking up VLANs. It also assigns VLANs to a
 * user and removes one assignment, given by VLAN id and user id.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IVLANTransaction
    {
        VLANDto AddVLAN(VLANDto vlan);

        StatusDto UpdateVLAN(VLANDto vlan);

        VLANsDto GetAllVLANs(VLANSearchDto vlan);

        StatusDto DeleteVLAN(int apiUserId, int userId);

        VLANDto GetVLANDetails(int userId);

        StatusDto AssignVLANs2User(VLANSPublicPrivateDto searchDto);

        StatusDto DeleteAssignedVLAN(int vLANId, int userId);
    }
}
