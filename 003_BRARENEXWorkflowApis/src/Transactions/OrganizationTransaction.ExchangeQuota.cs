using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.AppStatics;
using BRARENEX.Workflow.Apis.Models.Report;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The organizations as the Exchange resource sync keeps them: their quota packages, measured quotas, action log
    /// and summary.
    /// </summary>
    public partial class OrganizationTransaction
    {
        public void LogOrgActionAsync(string logData, int apiUserId, int organizationId, DateTime date, string actionType)
        {
            using (var scope = new UnitOfWorkScope())
            {
                scope.Repository<OrganizationActionLog>().Insert(new OrganizationActionLog { OrganizationId = organizationId, UserId = apiUserId, ActionType = actionType, LogData = logData, DateCreated = date });
                scope.SaveChanges();
            }
        }

        /// <summary>
        /// The organizations on an Exchange role of the server.
        /// </summary>
        public IEnumerable<Organization> GetOrganizationsOnServer(int serverId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var roles = scope.Repository<ServerRoles>().Where(r => r.ServerId == serverId && r.RoleId == (int)Common.Constants.ServerRoles.Exchange).Select(r => r.ServerRoleId).ToList();
                return scope.Repository<Organization>().Where(o => roles.Contains(o.ServerRoleId)).ToList();
            }
        }

        /// <summary>
        /// The organization with its quota packages: the active one (if any), the default one (the first package
        /// offered where it has none) and its own (made where it has none).
        /// </summary>
        public Organization GetFullOrganizationByOrgId(int organizationId, int apiUserId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var organization = scope.Repository<Organization>().GetById(organizationId);
                if (organization == null)
                {
                    return null;
                }
                var packages = scope.Repository<ExchangeQuotaPackage>();
                organization.ActiveQuotaPackage = organization.ActiveQuotaPackageId == null ? null : packages.GetById(organization.ActiveQuotaPackageId.Value);
                organization.DefaultQuotaPackage = organization.DefaultQuotaPackageId == null
                    ? packages.Where(p => p.OrganizationId == 0).OrderBy(p => p.QuotaPackageId).FirstOrDefault()
                    : packages.GetById(organization.DefaultQuotaPackageId.Value);
                organization.DefaultQuotaPackageId = organization.DefaultQuotaPackage?.QuotaPackageId;
                organization.OrganizationQuotaPackage = packages.FirstOrDefault(p => p.OrganizationId == organizationId)
                    ?? packages.Insert(new ExchangeQuotaPackage { OrganizationId = organizationId, PackageName = organization.SystemName });
                scope.SaveChanges();
                return organization;
            }
        }

        public void UpdateOrganizationQuotaPackage(int apiUserId, ExchangeQuotaPackage quotaPackage)
        {
            using (var scope = new UnitOfWorkScope())
            {
                scope.Repository<ExchangeQuotaPackage>().Update(quotaPackage);
                scope.SaveChanges();
            }
        }

        /// <summary>
        /// Gives the organization the quota package as its default.
        /// </summary>
        public void ChangeQuotaPackage(int apiUserId, int quotaPackageId, int organizationId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var organization = scope.Repository<Organization>().GetById(organizationId);
                organization.DefaultQuotaPackageId = quotaPackageId;
                scope.Repository<Organization>().Update(organization);
                scope.SaveChanges();
            }
        }

        /// <summary>
        /// The organization's mailboxes counted (its summary kept) and the storage they are given (Info2, megabytes).
        /// </summary>
        public StatusDto SyncExchangeOrgSummary(int exchangeServerId, int organizationId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var organization = scope.Repository<Organization>().GetById(organizationId);
                var mailboxes = scope.Repository<ExgMailbox>().Where(m => m.OrganizationId == organizationId).ToList();
                organization.TotalMailboxes = mailboxes.Count;
                scope.Repository<Organization>().Update(organization);
                scope.SaveChanges();
                return new StatusDto { IsSuccess = true, Status = mailboxes.Count + " mailboxes", Info2 = mailboxes.Sum(m => (double)m.MailboxSize) };
            }
        }

        /// <summary>
        /// Keeps the organization's calculated Exchange storage against its quotas (a measured quota of the day).
        /// </summary>
        public void LogOrganizationExchangeQuotaReportAsync(int organizationId, double usage, double softQuota, double hardQuota)
        {
            InsertOrganizationQuotableItems(new UnitOfWork(new UnitOfWorkScope()), 0, new[]
            {
                new QuotaResourceDto { OrganizationId = organizationId, QuotableResourceId = AppServiceStatics.ProductID.ExchangeStorageID, QuotaMb = usage, DateCreated = DateTime.Now, UsageType = "Quota report (soft " + softQuota + ", hard " + hardQuota + ")" }
            });
        }

        /// <summary>
        /// Keeps the measured quotas in the unit of work given, saved and ended here.
        /// </summary>
        public bool InsertOrganizationQuotableItems(UnitOfWork unitOfWork, int apiUserId, QuotaResourceDto[] quotaResources)
        {
            using (unitOfWork)
            {
                foreach (var q in quotaResources)
                {
                    unitOfWork.Repository<OrganizationQuotableItem>().Insert(new OrganizationQuotableItem
                    {
                        OrganizationId = q.OrganizationId, QuotableResourceId = q.QuotableResourceId, QuotaMb = q.QuotaMb, QuotaPackageId = q.QuotaPackageId,
                        UsageType = q.UsageType, CreatedBy = q.CreatedBy == 0 ? apiUserId : q.CreatedBy, DateCreated = q.DateCreated, IsDeleted = q.IsDeleted
                    });
                }
                return unitOfWork.SaveChanges();
            }
        }
    }
}
