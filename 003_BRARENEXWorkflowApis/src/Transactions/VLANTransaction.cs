using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using AutoMapper;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Logging;


namespace BRARENEX.Workflow.Apis.Transactions
{
    public class VLANTransaction : TransactionBase, IVLANTransaction
    {
        public VLANDto AddVLAN(VLANDto vLAN)
        {
            return null;
        }

        public StatusDto UpdateVLAN(VLANDto vLAN)
        {
            return null;
        }

        public VLANDto GetVLANDetails(int vLANId)
        {
            return null;
        }

        public VLANsDto GetAllVLANs(VLANSearchDto profileSearch)
        {
            return null;
        }

        public StatusDto DeleteVLAN(int apiUserId, int vLANId)
        {
            return null;
        }
        public StatusDto AssignVLANs2User(VLANSPublicPrivateDto inputDto)
        {
            return null;
        }
        public StatusDto DeleteAssignedVLAN(int vLANId, int userId)
        {
            return null;
        }
    }
}
