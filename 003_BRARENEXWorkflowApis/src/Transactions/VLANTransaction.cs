/*
 * Adds, edits, reads, soft-deletes and assigns VLAN rows. Each call opens its own UnitOfWorkScope
 * and saves inside it. Rows are never removed: deletion sets IsDeleted, and every lookup skips
 * such rows, so a deleted VLAN reads as not found. A VLAN's assignment lives on the row as UserId
 * and AssignFlag, with UserId 0 meaning it belongs to no one. A missing row gives NotFound, with
 * the same text in Message and ErrorDesc.
 */
using System;
using System.Linq;
using System.Net;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;


namespace BRARENEX.Workflow.Apis.Transactions
{
    public class VLANTransaction : TransactionBase, IVLANTransaction
    {
        /// <summary>
        /// Returns the caller's own dto, filled in with the new id and a Created status.
        /// </summary>
        public VLANDto AddVLAN(VLANDto vLAN)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var repository = scope.Repository<VLAN>();
                var entity = new VLAN
                {
                    NetworkId = vLAN.NetworkId,
                    VLANName = vLAN.VLANName,
                    VLANTypeId = vLAN.VLANTypeId,
                    VLANType = vLAN.VLANType,
                    AddedBy = vLAN.ApiUserId,
                    DateAdded = DateTime.Now
                };
                repository.Insert(entity);
                scope.SaveChanges();
                // Read only after SaveChanges, so that the id produced by the insert is the one
                // returned.
                vLAN.VLANId = entity.VLANId;
                vLAN.AddedBy = entity.AddedBy;
                vLAN.IsSuccess = true;
                vLAN.HttpStatus = HttpStatusCode.Created;
                vLAN.Message = Messages.VLANAdded;
                return vLAN;
            }
        }

        /// <summary>
        /// Overwrites every editable field, null names included, and records ModifiedBy. It leaves
        /// UserId and AssignFlag as they are.
        /// </summary>
        public StatusDto UpdateVLAN(VLANDto vLAN)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var repository = scope.Repository<VLAN>();
                var entity = repository.FirstOrDefault(x => x.VLANId == vLAN.VLANId && !x.IsDeleted);
                if (entity == null)
                    return new StatusDto { IsSuccess = false, HttpStatus = HttpStatusCode.NotFound, Message = Messages.VLANNotFound, ErrorDesc = Messages.VLANNotFound };
                entity.NetworkId = vLAN.NetworkId;
                entity.VLANName = vLAN.VLANName;
                entity.VLANTypeId = vLAN.VLANTypeId;
                entity.VLANType = vLAN.VLANType;
                entity.ModifiedBy = vLAN.ApiUserId;
                repository.Update(entity);
                scope.SaveChanges();
                return new StatusDto { IsSuccess = true, HttpStatus = HttpStatusCode.OK, Message = Messages.VLANUpdated };
            }
        }

        public VLANDto GetVLANDetails(int vLANId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var entity = scope.Repository<VLAN>().FirstOrDefault(x => x.VLANId == vLANId && !x.IsDeleted);
                return entity == null
                    ? new VLANDto { IsSuccess = false, HttpStatus = HttpStatusCode.NotFound, Message = Messages.VLANNotFound, ErrorDesc = Messages.VLANNotFound }
                    : ToDto(entity);
            }
        }

        /// <summary>
        /// The VLANs by name; with a user, those assigned to that user.
        /// </summary>
        public VLANsDto GetAllVLANs(VLANSearchDto profileSearch)
        {
            // Must run before CurrentPage and PageSize are used in the Skip and Take below.
            profileSearch.EnsureValidRange();
            using (var scope = new UnitOfWorkScope())
            {
                // A UserId of 0 disables the user filter, which is why unassigned VLANs (UserId 0)
                // appear only in the unfiltered list. The name test is a case-insensitive
                // substring match, and a null VLANName counts as "". Every match is loaded, so
                // TotalRecords counts all of them, not just the page.
                var vlans = scope.Repository<VLAN>().Where(x => !x.IsDeleted
                        && (profileSearch.UserId == 0 || x.UserId == profileSearch.UserId)
                        && (string.IsNullOrEmpty(profileSearch.VLANName) || (x.VLANName ?? "").IndexOf(profileSearch.VLANName, StringComparison.OrdinalIgnoreCase) >= 0))
                    .OrderBy(x => x.VLANId).ToList();
                return new VLANsDto
                {
                    IsSuccess = true,
                    TotalRecords = vlans.Count,
                    VLANList = vlans.Skip((profileSearch.CurrentPage - 1) * profileSearch.PageSize).Take(profileSearch.PageSize).Select(ToDto).ToList()
                };
            }
        }

        public StatusDto DeleteVLAN(int apiUserId, int vLANId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var repository = scope.Repository<VLAN>();
                var entity = repository.FirstOrDefault(x => x.VLANId == vLANId && !x.IsDeleted);
                if (entity == null)
                    return new StatusDto { IsSuccess = false, HttpStatus = HttpStatusCode.NotFound, Message = Messages.VLANNotFound, ErrorDesc = Messages.VLANNotFound };
                // Both flags are set; the lookups here check only IsDeleted, so deleting the same
                // VLAN again returns NotFound.
                entity.IsDeleted = true;
                entity.DeleteFlag = true;
                entity.DeletedBy = apiUserId;
                entity.DateDeleted = DateTime.Now;
                repository.Update(entity);
                scope.SaveChanges();
                return new StatusDto { IsSuccess = true, HttpStatus = HttpStatusCode.OK, Message = Messages.VLANDeleted };
            }
        }

        /// <summary>
        /// Gives the user the public and private VLANs listed.
        /// </summary>
        public StatusDto AssignVLANs2User(VLANSPublicPrivateDto inputDto)
        {
            // A null list counts as empty. Public and private ids are merged, since both are
            // stored the same way.
            var vlanIds = (inputDto.PublicVLANList ?? new int[0]).Concat(inputDto.PrivateVLANList ?? new int[0]).ToList();
            using (var scope = new UnitOfWorkScope())
            {
                var repository = scope.Repository<VLAN>();
                var vlans = repository.Where(x => !x.IsDeleted && vlanIds.Contains(x.VLANId)).ToList();
                // Duplicates are collapsed before counting: public [1,2] and private [2,3] give 3
                // distinct ids, so three live VLANs must be found. If one is missing or deleted,
                // nothing is changed. Two empty lists give 0 == 0, which succeeds without touching
                // any row.
                if (vlans.Count != vlanIds.Distinct().Count())
                    return new StatusDto { IsSuccess = false, HttpStatus = HttpStatusCode.NotFound, Message = Messages.VLANNotFound, ErrorDesc = Messages.VLANNotFound };
                foreach (var vlan in vlans)
                {
                    // A VLAN held by another user is moved to this one without a check.
                    vlan.UserId = inputDto.UserId;
                    vlan.AssignFlag = true;
                    repository.Update(vlan);
                }
                scope.SaveChanges();
                return new StatusDto { IsSuccess = true, HttpStatus = HttpStatusCode.OK, Message = Messages.VLANAssigned };
            }
        }

        public StatusDto DeleteAssignedVLAN(int vLANId, int userId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var repository = scope.Repository<VLAN>();
                // Matches only if the VLAN is currently held by this user, so another user's VLAN
                // reads as not found.
                var entity = repository.FirstOrDefault(x => x.VLANId == vLANId && x.UserId == userId && !x.IsDeleted);
                if (entity == null)
                    return new StatusDto { IsSuccess = false, HttpStatus = HttpStatusCode.NotFound, Message = Messages.VLANNotFound, ErrorDesc = Messages.VLANNotFound };
                entity.UserId = 0;
                entity.AssignFlag = false;
                repository.Update(entity);
                scope.SaveChanges();
                return new StatusDto { IsSuccess = true, HttpStatus = HttpStatusCode.OK, Message = Messages.VLANUnassigned };
            }
        }

        /// <summary>
        /// Builds a successful dto from the row. UserId and AssignFlag are not carried over.
        /// </summary>
        private static VLANDto ToDto(VLAN entity)
        {
            return new VLANDto
            {
                IsSuccess = true,
                VLANId = entity.VLANId,
                NetworkId = entity.NetworkId,
                VLANName = entity.VLANName,
                VLANTypeId = entity.VLANTypeId,
                VLANType = entity.VLANType,
                AddedBy = entity.AddedBy,
                IsDeleted = entity.IsDeleted
            };
        }
    }
}
