using System;
using System.Linq;
using System.Net;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.SnapShot;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The cloud virtual machines' snapshots as the panel keeps them (SnapShots): the snapshot's id
    /// at the cloud is its GUId; the machine's name and owner come with each one read.
    /// </summary>
    public class SnapShotTransaction : TransactionBase, ISnapShotTransaction
    {
        public CloudSnapShotDetailDto GetSnapShotDetail(int snapshotId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var snapShot = scope.Repository<SnapShots>().GetById(snapshotId);
                return snapShot == null ? null : ToDto(scope, snapShot);
            }
        }

        public CloudSnapShotDetailDto AddSnapShotDetail(CloudSnapShotDetailDto snapshot)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var added = scope.Repository<SnapShots>().Insert(new SnapShots
                {
                    SnapShotGUId = snapshot.CloudId,
                    SnapShotName = snapshot.SnapShotName,
                    Description = snapshot.Description,
                    VirtualMachineId = snapshot.VirtualMachineId,
                    Dated = DateTime.UtcNow,
                    AddedBy = snapshot.ApiUserId
                });
                scope.Commit();
                return ToDto(scope, added);
            }
        }

        public StatusDto UpdateSnapShotApplyDate(int snapshotId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var snapShot = scope.Repository<SnapShots>().GetById(snapshotId);
                if (snapShot == null)
                {
                    return NotFound();
                }
                snapShot.AppliedDate = DateTime.UtcNow;
                scope.Repository<SnapShots>().Update(snapShot);
                scope.Commit();
                return new StatusDto { IsSuccess = true, HttpStatus = HttpStatusCode.OK };
            }
        }

        public StatusDto DeleteSnapShotDetail(int snapshotId, int apiUserId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var snapShot = scope.Repository<SnapShots>().GetById(snapshotId);
                if (snapShot == null)
                {
                    return NotFound();
                }
                scope.Repository<SnapShots>().Delete(snapShot);
                scope.Commit();
                return new StatusDto { IsSuccess = true, HttpStatus = HttpStatusCode.OK };
            }
        }

        public CloudSnapShotsDto ListVmSnapShots(int virtualMachineId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var snapShots = scope.Repository<SnapShots>().Where(s => s.VirtualMachineId == virtualMachineId)
                    .OrderBy(s => s.Dated).Select(s => ToDto(scope, s)).ToList();
                return new CloudSnapShotsDto { IsSuccess = true, SnapShotList = snapShots, TotalRecords = snapShots.Count };
            }
        }

        private static CloudSnapShotDetailDto ToDto(UnitOfWorkScope scope, SnapShots snapShot)
        {
            var vm = scope.Repository<VirtualMachine>().GetById(snapShot.VirtualMachineId);
            var owner = vm == null ? null : scope.Repository<User>().GetById(vm.OwnerId);
            return new CloudSnapShotDetailDto
            {
                IsSuccess = true,
                HttpStatus = HttpStatusCode.OK,
                SnapShotId = snapShot.SnapShotId,
                SnapShotGUId = snapShot.SnapShotGUId,
                CloudId = snapShot.SnapShotGUId,
                SnapShotName = snapShot.SnapShotName,
                Description = snapShot.Description,
                VirtualMachineId = snapShot.VirtualMachineId,
                VirtualMachineName = vm?.DisplayName,
                Dated = snapShot.Dated,
                ApplicationUserName = owner?.UserName,
                ApplicationUserEmail = owner?.EmailAddress
            };
        }

        private static StatusDto NotFound()
        {
            return new StatusDto { IsSuccess = false, FailureMessage = "The snapshot was not found.", HttpStatus = HttpStatusCode.NotFound };
        }
    }
}
