/*
 * Stores per-user site-builder and spam-filter settings, and tracks which mail domains the spam
 * filter covers. Each save updates the user's existing row, or creates one, matched by UserId. It
 * then re-reads the settings through the matching Get method. That Get method falls back to the
 * host's row when the user has no row, or when the user has chosen host settings; the host's user
 * id comes from IUserTransaction on every read. Enabling or disabling a domain first calls the
 * filter's API with settings that ToAntiSpam builds from the owner's resolved config. Only a
 * successful call goes on to insert the SpamExpertsDomain row or mark it deleted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Provisioning.Results;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Applications;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Helper.AntiSpam;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Holds the site-builder and spam-filter settings operations. DNS and endpoint helpers are
    /// created only when first read. A user's settings are one row each (SiteproConfig,
    /// SpamExpertsConfig); a user who uses the host's settings gets the host's. The mail domains
    /// the spam filter protects are SpamExpertsDomain rows, each enabled and disabled at the
    /// filter's API with the owner's settings.
    /// </summary>
    public class ApplicationsTransaction : TransactionBase, IApplicationsTransaction
    {
        private IDnsTransaction dns;
        public IDnsTransaction DNS
        {
            // Creates a DnsTransaction on first read unless one was assigned through the setter.
            // Assigning null makes the next read build a fresh one.
            get { return dns ?? (dns = new DnsTransaction()); }
            set { dns = value; }
        }
        private IEndpointsTransaction endpoints;
        public IEndpointsTransaction Endpoints
        {
            // Uses the same pattern as DNS: an EndpointsTransaction is built on first read unless
            // one was assigned.
            get { return endpoints ?? (endpoints = new EndpointsTransaction()); }
            set { endpoints = value; }
        }
        #region Sitepro
        public SiteproDto SaveSiteproConf(SiteproDto sitepro)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var configs = scope.Repository<SiteproConfig>();
                // Reuses the user's row if one exists, otherwise makes a new one. CreatedOn is set
                // only here, so later saves keep the first creation time while UpdatedOn moves on
                // each save.
                var config = configs.FirstOrDefault(c => c.UserId == sitepro.UserId) ?? new SiteproConfig { UserId = sitepro.UserId, CreatedOn = DateTime.Now };
                config.Url = sitepro.Url;
                config.UserName = sitepro.UserName;
                config.Password = sitepro.Password;
                config.IsEnable = sitepro.IsEnable;
                config.UseHostSettings = sitepro.UseHostSettings;
                config.UpdatedOn = DateTime.Now;
                // A newly built row still has the default Id of 0 and goes to Insert; a row found
                // by the lookup goes to Update.
                if (config.Id == 0) configs.Insert(config);
                else configs.Update(config);
                scope.Commit();
            }

            // Hands back the settings as they now stand, not the sitepro argument.
            return GetSiteproDetails(sitepro.UserId);
        }
        public SiteproDto GetSiteproDetails(int userId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var configs = scope.Repository<SiteproConfig>();
                int hostId = HostId();
                var host = configs.FirstOrDefault(c => c.UserId == hostId);
                var own = configs.FirstOrDefault(c => c.UserId == userId);
                // Picks the host's row when the user has no row, or has UseHostSettings set and is
                // not the host; otherwise it picks the user's own row. Example: with host 1, user
                // 7 flagged to use host settings gets host 1's Url and credentials, while host 1
                // with the same flag still gets its own row. config is null when neither row
                // exists, so the fields below come out null and false.
                var config = own == null || (own.UseHostSettings && userId != hostId) ? host : own;
                return new SiteproDto
                {
                    IsSuccess = true,
                    UserId = userId,
                    Url = config?.Url,
                    UserName = config?.UserName,
                    Password = config?.Password,
                    IsEnable = config != null && config.IsEnable,
                    UseHostSettings = own == null ? userId != hostId : own.UseHostSettings,
                    IsHostEnable = host != null && host.IsEnable
                };
            }
        }
        public bool IsApplicationHosted(string applicationName)
        {
            // A missing setting becomes empty, which splits into one empty entry and so matches
            // only an empty name. Entries are trimmed and compared ignoring case, so "Sitepro,
            // Other" matches "sitepro".
            var hosted = System.Configuration.ConfigurationManager.AppSettings["HostedApplications"] ?? string.Empty;
            return hosted.Split(',').Any(a => string.Equals(a.Trim(), applicationName, StringComparison.OrdinalIgnoreCase));
        }
        #endregion Sitepro
        #region SpamExperts
        public SpamExpertsConfigDto SaveSpamExpertsConf(SpamExpertsConfigDto spamExperts)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var configs = scope.Repository<SpamExpertsConfig>();
                // Follows the same update-or-create rule as SaveSiteproConf, but sets no CreatedOn
                // or UpdatedOn stamps.
                var config = configs.FirstOrDefault(c => c.UserId == spamExperts.UserId) ?? new SpamExpertsConfig { UserId = spamExperts.UserId };
                config.Url = spamExperts.Url;
                config.UserName = spamExperts.UserName;
                config.Password = spamExperts.Password;
                // MX records are kept as one string; ToAntiSpam later splits it on commas or
                // semicolons.
                config.MXRecords = spamExperts.MXRecords;
                config.IsEnable = spamExperts.IsEnable;
                config.UseHostSettings = spamExperts.UseHostSettings;
                if (config.Id == 0) configs.Insert(config);
                else configs.Update(config);
                scope.Commit();
            }
            return GetSpamExpertsDetails(spamExperts.UserId);
        }
        public SpamExpertsConfigDto GetSpamExpertsDetails(int userId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var configs = scope.Repository<SpamExpertsConfig>();
                int hostId = HostId();
                var host = configs.FirstOrDefault(c => c.UserId == hostId);
                var own = configs.FirstOrDefault(c => c.UserId == userId);
                // Applies the same host fallback as GetSiteproDetails, and ToAntiSpam relies on
                // it, so a domain's API calls use whichever row this picks.
                var config = own == null || (own.UseHostSettings && userId != hostId) ? host : own;
                return new SpamExpertsConfigDto
                {
                    IsSuccess = true,
                    UserId = userId,
                    Url = config?.Url,
                    UserName = config?.UserName,
                    Password = config?.Password,
                    MXRecords = config?.MXRecords,
                    IsEnable = config != null && config.IsEnable,
                    UseHostSettings = own == null ? userId != hostId : own.UseHostSettings,
                    IsHostEnable = host != null && host.IsEnable
                };
            }
        }
        public SpamExpertsDomainsDto GetAllSpamExpertsDomains(SpamExpertsDomainsSearchDto domainsSearch)
        {
            // A null search becomes default criteria. EnsureValidRange runs before CurrentPage and
            // PageSize feed Skip and Take below.
            domainsSearch = domainsSearch ?? new SpamExpertsDomainsSearchDto();
            domainsSearch.EnsureValidRange();
            using (var scope = new UnitOfWorkScope(true))
            {
                // Leaves out rows marked deleted. OwnerId 0 means any owner, and an empty name
                // filter matches everything. Name filters match a case-insensitive substring, and
                // a null stored name counts as empty, so it fails any non-empty filter.
                var domains = scope.Repository<SpamExpertsDomain>().Where(d => !d.IsDeleted
                        && (domainsSearch.OwnerId == 0 || d.OwnerId == domainsSearch.OwnerId)
                        && (string.IsNullOrEmpty(domainsSearch.MailDomainName) || (d.MailDomainName ?? "").IndexOf(domainsSearch.MailDomainName, StringComparison.OrdinalIgnoreCase) >= 0)
                        && (string.IsNullOrEmpty(domainsSearch.ProviderName) || (d.ProviderName ?? "").IndexOf(domainsSearch.ProviderName, StringComparison.OrdinalIgnoreCase) >= 0))
                    .OrderBy(d => d.MailDomainName).ToList();

                // TotalRecords counts every match before paging. The page comes from the list
                // ordered by name: CurrentPage 3 with PageSize 10 skips 20 rows and takes up to
                // 10.
                return new SpamExpertsDomainsDto
                {
                    IsSuccess = true,
                    TotalRecords = domains.Count,
                    SpamExpertsDomains = domains.Skip((domainsSearch.CurrentPage - 1) * domainsSearch.PageSize).Take(domainsSearch.PageSize).Select(ToDto).ToList()
                };
            }
        }
        public SpamExpertsDomainDto EnableSpamExpertsDomain(SpamExpertsDomainDto spamExpertsDomain)
        {
            // The API call comes first. On failure the request DTO itself is returned with
            // IsSuccess false and the API's message, and nothing is written.
            var status = AntiSpam().EnableAntiSpam(ToAntiSpam(spamExpertsDomain.OwnerId, spamExpertsDomain.MailDomainName));
            if (!status.IsSuccess)
            {
                spamExpertsDomain.IsSuccess = false;
                spamExpertsDomain.Message = status.Message;
                return spamExpertsDomain;
            }

            using (var scope = new UnitOfWorkScope())
            {
                var entity = new SpamExpertsDomain
                {
                    MailDomainId = spamExpertsDomain.MailDomainId,
                    MailDomainName = spamExpertsDomain.MailDomainName,
                    ProviderId = spamExpertsDomain.ProviderId,
                    ProviderName = spamExpertsDomain.ProviderName,
                    OwnerId = spamExpertsDomain.OwnerId,
                    OneClickAccessURL = spamExpertsDomain.OneClickAccessURL,
                    AddedBy = spamExpertsDomain.AddedBy
                };
                scope.Repository<SpamExpertsDomain>().Insert(entity);
                scope.Commit();

                // The result is built from the stored entity rather than the request and carries
                // the API's success message.
                var result = ToDto(entity);
                result.IsSuccess = true;
                result.Message = status.Message;
                return result;
            }
        }


        public StatusDto DisableSpamExpertsDomain(SpamExpertsDomainDto spamExpertsDomain)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var entity = scope.Repository<SpamExpertsDomain>().GetById(spamExpertsDomain.SpamExpertsDomainId);
                // An unknown id, or a row already marked deleted, returns RecordNotFound without
                // calling the API.
                if (entity == null || entity.IsDeleted)
                {
                    return new StatusDto { IsSuccess = false, StatusCode = OperationResults.RecordNotFound, ErrorCode = OperationResults.RecordNotFound };
                }

                // Uses the stored owner and domain name, not those in the request. A failing API
                // status is returned unchanged and the row stays active.
                var status = AntiSpam().DisableAntiSpam(ToAntiSpam(entity.OwnerId, entity.MailDomainName));
                if (!status.IsSuccess) return status;

                // The row is kept but flagged, so the list and detail reads skip it from now on.
                // On success the API's status is returned.
                entity.IsDeleted = true;
                entity.DeletedBy = spamExpertsDomain.DeletedBy;
                scope.Repository<SpamExpertsDomain>().Update(entity);
                scope.Commit();
                return status;
            }
        }
        public SpamExpertsWebAccessDto RefreshOCA(SpamExpertsDomainDto spamExpertsDomain)
        {
            // Asks the API for a one-click access URL and does not touch the stored
            // OneClickAccessURL. IsSuccess means a non-empty URL came back.
            var webAccess = AntiSpam().GetOneClickAccessURL(ToAntiSpam(spamExpertsDomain.OwnerId, spamExpertsDomain.MailDomainName));
            return new SpamExpertsWebAccessDto { IsSuccess = !string.IsNullOrEmpty(webAccess), WebAccess = webAccess };
        }
        public SpamExpertsDomainDto GetSpamExpertsDomainsDetails(int spamExpertsDomainId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var entity = scope.Repository<SpamExpertsDomain>().GetById(spamExpertsDomainId);
                // Uses the same not-found rule as DisableSpamExpertsDomain, so deleted rows read
                // as missing.
                if (entity == null || entity.IsDeleted)
                {
                    return new SpamExpertsDomainDto { IsSuccess = false, StatusCode = OperationResults.RecordNotFound, ErrorCode = OperationResults.RecordNotFound };
                }
                var result = ToDto(entity);
                result.IsSuccess = true;
                return result;
            }
        }
        #endregion
        #region Private Methods
        private int HostId()
        {
            // Queried on every call, so each Get*Details call resolves the host's id afresh.
            return ResolveType<IUserTransaction>().GetHostId();
        }

        private static AntiSpamBase AntiSpam()
        {
            // Gets a client from the factory on each call, always for the SpamExperts API.
            return AntiSpamFactory.Create(AntiSpamApiName.SpamExperts.ToString());
        }

        /// <summary>
        /// The filter's API call for a domain, with the settings of its owner (or the host's).
        /// </summary>
        private SpamExpertsDto ToAntiSpam(int ownerId, string mailDomainName)
        {
            // Uses the owner's resolved settings, so an owner set to use host settings is sent
            // with the host's URL and credentials.
            var config = GetSpamExpertsDetails(ownerId);
            return new SpamExpertsDto
            {
                APIURL = config.Url,
                AntseApiCredUname = config.UserName,
                AntseApiCredPass = config.Password,
                DomainName = mailDomainName,
                ServiceDomain = mailDomainName,
                MXRecords = (config.MXRecords ?? "").Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(m => m.Trim()).ToList()
            };
        }

        private static SpamExpertsDomainDto ToDto(SpamExpertsDomain entity)
        {
            // A null AddedBy or DeletedBy becomes 0 in the DTO.
            return new SpamExpertsDomainDto
            {
                SpamExpertsDomainId = entity.SpamExpertsDomainId,
                MailDomainId = entity.MailDomainId,
                MailDomainName = entity.MailDomainName,
                ProviderId = entity.ProviderId,
                ProviderName = entity.ProviderName,
                OwnerId = entity.OwnerId,
                OneClickAccessURL = entity.OneClickAccessURL,
                AddedBy = entity.AddedBy ?? 0,
                DeletedBy = entity.DeletedBy ?? 0
            };
        }
        #endregion
    }
}
