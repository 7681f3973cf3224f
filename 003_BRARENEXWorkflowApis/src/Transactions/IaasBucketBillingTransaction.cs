using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Iaas;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Virtualization;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The usage rows read from the IaaS bucket's files and the per-VM usage they are billed as: a
    /// VM's rows (by item, owner and parser run) make one usage record whose cost is their prices'
    /// sum.
    /// </summary>
    public class IaasBucketBillingTransaction : TransactionBase, IIaasBucketBillingTransaction
    {
        /// <summary>
        /// The maps between the billing rows and their DTOs.
        /// </summary>
        public new IMapper Mapper { get; set; } = ProfileMapper;

        // built once: a mapper configuration is costly to build and its mapper is safe to share
        private static readonly IMapper ProfileMapper = new MapperConfiguration(cfg =>
        {
            cfg.AddProfile<Profiles.IaasProfile>();
            cfg.CreateMap<VmUsageDataDto, VmUsageData>();
            cfg.CreateMap<VmUsageData, VmUsageDataDto>();
        }).CreateMapper();

        public IaasBucketBillingsDto GetIaasBucketBilling(IaasBucketBillingSearchDto iaasBucketConfig)
        {
            try
            {
                using (var unitOfWork = new UnitOfWork())
                {
                    var search = iaasBucketConfig;
                    search.EnsureValidRange();
                    var query = unitOfWork.Repository<IaasBucketBilling>().Query()
                        .Where(x => string.IsNullOrEmpty(search.OwnerName) || x.OwnerName == search.OwnerName)
                        .Where(x => string.IsNullOrEmpty(search.UserName) || x.UserName == search.UserName)
                        .Where(x => string.IsNullOrEmpty(search.ItemName) || x.ItemName == search.ItemName)
                        .Where(x => string.IsNullOrEmpty(search.ParserInstanceUuid) || x.ParserInstanceUuid == search.ParserInstanceUuid)
                        .Where(x => string.IsNullOrEmpty(search.BillingStartDate) || string.CompareOrdinal(x.BillingStartDate, search.BillingStartDate) >= 0)
                        .Where(x => string.IsNullOrEmpty(search.BillingEndDate) || string.CompareOrdinal(x.BillingEndDate, search.BillingEndDate) <= 0)
                        .OrderBy(x => x.IaasBucketBillingId).ToList();
                    return new IaasBucketBillingsDto
                    {
                        IsSuccess = true,
                        IaasBucketBilling = Mapper.Map<IList<IaasBucketBillingDto>>(query.Skip((search.CurrentPage - 1) * search.PageSize).Take(search.PageSize)),
                        TotalRecords = query.Count
                    };
                }
            }
            catch (Exception exception)
            {
                HandleException(exception);
            }
            return null;
        }

        /// <summary>
        /// Gives the file's rows of the item and owner that no VM's usage holds yet to the usage
        /// record named, and adds their prices to its cost.
        /// </summary>
        public StatusDto UpdateUnidentifiedIaasBucketUdrs(UpdateIaasBucketBillingDto updateIaasBucket, IaasBucketFileDto iaaSBucketFileDto)
        {
            try
            {
                using (var unitOfWork = new UnitOfWork())
                {
                    var usage = unitOfWork.Repository<VmUsageData>().GetById(updateIaasBucket.VmUsageDataId);
                    AssertCondition(usage != null, "The VM's usage record was not found.", "VmUsageDataNotFound");
                    var rows = UnbilledRows(unitOfWork, updateIaasBucket)
                        .Where(x => iaaSBucketFileDto == null || string.IsNullOrEmpty(iaaSBucketFileDto.FileName) || x.FileName == iaaSBucketFileDto.FileName)
                        .ToList();
                    Bill(unitOfWork, usage, rows);
                    usage.ModifiedBy = updateIaasBucket.ApiUserId;
                    unitOfWork.Repository<VmUsageData>().Update(usage);
                    unitOfWork.SaveChanges();
                    return new StatusDto { IsSuccess = true, Message = string.Format("{0} usage rows billed.", rows.Count) };
                }
            }
            catch (Exception exception)
            {
                HandleException(exception);
            }
            return null;
        }

        /// <summary>
        /// Bills a VM's usage: a usage record for the VM holding the rows of the item, owner and
        /// parser run that no VM's usage holds yet, its cost their prices' sum.
        /// </summary>
        public StatusDto AddVmUsageData(VmUsageDataDto vmUsageData, UpdateIaasBucketBillingDto updateIaasBucket)
        {
            try
            {
                using (var unitOfWork = new UnitOfWork())
                {
                    var rows = UnbilledRows(unitOfWork, updateIaasBucket).ToList();
                    AssertCondition(rows.Any(), "No unbilled usage rows of the VM were found.", "NoUsageRows");
                    var usage = Mapper.Map<VmUsageData>(vmUsageData);
                    usage.VmUsageDataId = 0;
                    usage.Cost = 0;
                    usage.NumberOfRows = 0;
                    usage.StartTime = rows.Min(x => x.StartDate);
                    usage.EndTime = rows.Max(x => x.EndDate);
                    usage.ChargingDateTime = DateTime.UtcNow;
                    usage.AddedBy = updateIaasBucket.ApiUserId;
                    unitOfWork.Repository<VmUsageData>().Insert(usage);
                    Bill(unitOfWork, usage, rows);
                    unitOfWork.Repository<VmUsageData>().Update(usage);
                    unitOfWork.SaveChanges();
                    return new StatusDto { IsSuccess = true, StatusId = usage.VmUsageDataId, Message = usage.Cost.ToString() };
                }
            }
            catch (Exception exception)
            {
                HandleException(exception);
            }
            return null;
        }

        public VmsUsageDataDtoDto GetVmUsageData(VmUsageDataDtoSearchDto vmUsageSerachDto)
        {
            try
            {
                using (var unitOfWork = new UnitOfWork())
                {
                    vmUsageSerachDto.EnsureValidRange();
                    var query = unitOfWork.Repository<VmUsageData>().Query().OrderBy(x => x.VmUsageDataId).ToList();
                    return new VmsUsageDataDtoDto
                    {
                        IsSuccess = true,
                        VmsUsageData = Mapper.Map<IList<VmUsageDataDto>>(query.Skip((vmUsageSerachDto.CurrentPage - 1) * vmUsageSerachDto.PageSize).Take(vmUsageSerachDto.PageSize)),
                        TotalRecords = query.Count
                    };
                }
            }
            catch (Exception exception)
            {
                HandleException(exception);
            }
            return null;
        }

        private static IEnumerable<IaasBucketBilling> UnbilledRows(UnitOfWork unitOfWork, UpdateIaasBucketBillingDto updateIaasBucket)
        {
            return unitOfWork.Repository<IaasBucketBilling>().Query()
                .Where(x => x.VmUsageDataId == 0 && x.ItemName == updateIaasBucket.ItemName && x.OwnerName == updateIaasBucket.OwnerName)
                .Where(x => string.IsNullOrEmpty(updateIaasBucket.ParserInstanceUuid) || x.ParserInstanceUuid == updateIaasBucket.ParserInstanceUuid);
        }

        private static void Bill(UnitOfWork unitOfWork, VmUsageData usage, IList<IaasBucketBilling> rows)
        {
            foreach (var row in rows)
            {
                row.VmUsageDataId = usage.VmUsageDataId;
                unitOfWork.Repository<IaasBucketBilling>().Update(row);
            }
            usage.Cost += rows.Sum(x => x.ItemPrice);
            usage.NumberOfRows += rows.Count;
        }
    }
}
