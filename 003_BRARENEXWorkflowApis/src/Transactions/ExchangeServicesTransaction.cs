/*
 * Syncs Exchange servers and the organizations hosted on them into the application's data store,
 * and pushes quota settings back to Exchange through remote commands. SyncExchangeResources
 * creates its collaborating transactions, then runs up to three phases: a per-server mailbox and
 * public folder sync gated by license checks, an OAB and certificate step for a single
 * organization, and a per-server, per-organization quota, storage and ActiveSync pass.
 * DeterminServerAdminStatus gates each server in both loops. Both methods write progress into the
 * shared retMessages builder, and that accumulated text is what gets stored through the
 * organization action logs.
 */
namespace BRARENEX.Workflow.Apis.Transactions
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Collections;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.CompilerServices;
    using AppStatics;
    using Apis.Helpers;
    using Models.Exchange;
    using Common.Constants;
    using AutoMapper;
    using Common.Helpers;
    using DAL.Core;
    using Common.Logging;
    using Models.Shared;
    using DAL.Core.Interfaces;
    using System.Text;
    using Dtos;
    using Endpoints.Bases;
    using Exchange;
    using Common.Provisioning.Dtos.Exchange;
    using Resources;
    using Interfaces;

    /// <summary>
    /// Builds on ExchangeBaseTransaction, which supplies the members used here without a local
    /// declaration, such as ServerPasswords, PowerShellTransaction, CertificateTransaction and
    /// AddHCException.
    /// </summary>
    public class ExchangeServicesTransaction : ExchangeBaseTransaction, IExchangeServicesTransaction
    {
        /// <summary>
        /// Running log text shared by both sync methods and passed to helpers that append to it.
        /// Nothing in this class clears it, so on a reused instance a later sync log also carries
        /// the text of earlier runs.
        /// </summary>
        public StringBuilder retMessages = new StringBuilder();
        #region Properties

        /// <summary>
        /// SyncExchangeResources assigns new instances to these transaction properties at its
        /// start, so any value set from outside is replaced before it is used.
        /// </summary>
        public IExgMailboxTransaction MailboxTransaction { get; set; }

        public IExchangePublicFolderTransaction PublicFolderTransaction { get; set; }
        public IOrganizationTransaction OrganizationTransaction { get; set; }
        public IExchangeDistributionListTransaction DistributionListTransaction { get; set; }
        public IExchangeMailContactTransaction MailContactTransaction { get; set; }
        public IServersTransaction ServerTransaction { get; set; }
        public ILicenseTransaction LicenseTransaction { get; set; }
        /// <summary>
        /// Unlike the properties above it, this one is not assigned by SyncExchangeResources.
        /// </summary>
        public IEndpointsTransaction Endpoints { get; set; }
        public IActiveDirectoryTransaction ActiveDirectoryTransaction { get; set; }
      
        /// <summary>
        /// Filled by SyncExchangeResources from LicenseTransaction.GetServerLicenseCheckDict with
        /// the "exchange" key.
        /// </summary>
        public Dictionary<string, string> ServerLicenseStatus { get; set; }

        #endregion

        #region Content Roles Tasks

        /// <summary>
        /// Does no work: the try block only returns the not-done status built below, so every
        /// caller gets State false and the "Process Not Done" message.
        /// </summary>
        public StatusDto ExchangeServiceTasks()
        {
            // The failure defaults set here are returned unchanged.
            var retVal = new StatusDto
            {
                State = false,
                Message = "Process Not Done"
            };

            try
            {
                return retVal;
            }
            catch (Exception exc)
            {
                return AddHCException(retMessages, exc);
            }
        }

        /// <summary>
        /// Syncs every Exchange server and, per organization on each healthy server, quotas, OAB,
        /// certificates, storage totals and ActiveSync devices. orgId 0 means all organizations.
        /// OAB and certificate failures return a failed result; other early exits report success.
        /// </summary>
        public StatusDto SyncExchangeResources(int apiUserId, bool logging = false, int orgId = 0)
        {
            // Starts out as success. Only the OAB, certificate and exception paths later set State
            // to false.
            var retVal = new StatusDto { State = true, Message = "Process Completed Successfully." };

            // Reused for two different server lists: first the platform servers for the mailbox
            // phase, then the servers with roles for the quota phase.
            IList<Models.ExchangeServer.ExchangeServerDto> allExchServers = null;
            // Rebuilt for each server in the quota loop, so each server's insert holds only that
            // server's rows.
            IList<Models.Report.QuotaResourceDto> orgQuotaResources = null;

            // Captured once so every "OrgOAB" log entry written in this run carries the same
            // timestamp.
            var dtNow = DateTime.Now;
            try
            {
                // A fresh dictionary on each run. Later steps read passwords with the indexer by
                // ServerRoleHolder.ServerId, and that read throws when no entry exists. The outer
                // catch then ends the whole sync with the exception result.
                ServerPasswords = new Dictionary<int, string>();

                using (var dtx = DataContextFactory.CreateContext())
                {
                    // The transaction objects must exist before SetActiveDirectory and the license
                    // and server calls below, and before DeterminServerAdminStatus, which uses
                    // ServerTransaction.
                    LicenseTransaction =
                       new LicenseTransaction();
                    MailboxTransaction = new ExgMailboxTransaction();
                    PublicFolderTransaction =
                        new ExchangePublicFolderTransaction();
                    OrganizationTransaction =
                        new OrganizationTransaction();
                    DistributionListTransaction =
                        new ExchangeDistributionListTransaction();
                    MailContactTransaction =
                        new ExchangeMailContactTransaction();
                    ServerTransaction =
                        new ServersTransaction();
                    ActiveDirectoryTransaction =
                        new ActiveDirectoryTransaction();

                    ServerLicenseStatus = LicenseTransaction.GetServerLicenseCheckDict("exchange");
                    SetActiveDirectory();

                    // The first phase only considers servers whose PlatformServicesId equals 1.
                    allExchServers = ServerTransaction.GetServers().Where(s => s.PlatformServicesId == 1).ToList();

                    var licData = LicenseTransaction.CheckAvailableServerResource(orgId, 9);
                    // Takes the status of the first organization resource service whose name
                    // contains "exchange" in any letter case.
                    var orgExchangeLicenseVerification =
                        LicenseTransaction.GetOrgResourceServices(orgId, apiUserId).Where(x => x.ServiceResource.ToLower().Contains("exchange"))
                        .Select(x => x.Status).FirstOrDefault();

                    // The org counts as licensed for permission syncing only when that status
                    // converts to 0. This flag gates the mailbox permission sync and the public
                    // folder permission sync below.
                    var serviceIsValid = (int)orgExchangeLicenseVerification == 0;

                    // The first phase runs for a full sync (orgId 0), or when both license levels
                    // returned for the given org are 0. Example: orgId 5 with ServerLicenseLevel 2
                    // and TenantLicenseLevel 0 skips this loop and goes straight to the
                    // role-server phase.
                    if (orgId == 0 || (licData.ServerLicenseLevel == 0 && licData.TenantLicenseLevel == 0))
                        foreach (var srvr in allExchServers)
                        {
                            retMessages.AppendLine("Synching Resources for Server: " + srvr.Server.DisplayName);
                            retMessages.AppendLine(string.Empty);

                            // Unhealthy or unreachable servers are logged and skipped; the loop
                            // moves on to the next server.
                            var srvrStats = DeterminServerAdminStatus(srvr);

                            if (!srvrStats.State)
                            {
                                retMessages.AppendLine(srvr.DisplayName + Resources.Messages.ServerNoHealth);
                                continue;
                            }

                            // Re-reads license data for orgId 0 on each server. Example: licData
                            // server level 0 and this tenant level 0 stops the loop with a license
                            // alert. Licence data with server level 0, plus a result with server
                            // level 3 and tenant level 2, makes licData take those values. From
                            // then on its server level is above 0, so later servers pass the break
                            // check.
                            var l = LicenseTransaction.CheckAvailableServerResource(0, 9);

                            if (licData.ServerLicenseLevel == 0 && l.TenantLicenseLevel == 0)
                            {
                                retMessages.AppendLine(CcMessages.ExchangeLicenseAlerts);
                                break;
                            }

                            if (licData.ServerLicenseLevel == 0 && l.ServerLicenseLevel > 0 && l.TenantLicenseLevel > 0)
                            {
                                licData = l;
                            }

                            // A null mailbox result is replaced by an empty list, so the
                            // permission sync always receives a list.
                            var exchMbxs = MailboxTransaction.SyncMailboxes(srvr.ExchangeServerId) ??
                                            new List<ExgMailboxDto>();

                            var mbxStats = new StatusDto();
                            // When the flag is false, mbxStats stays a blank StatusDto, and its
                            // default Status is what the log line reports.
                            if (serviceIsValid)
                                mbxStats = SyncMailboxPermissions(exchMbxs, 0, a => (a.LocalGroupsPerms == null || !a.LocalGroupsPerms.Any()),
                                    s => s.IsValid != false);
                            retMessages.AppendLine("Synching Exchange Mailbox Rights Completed. Status: " + mbxStats.Status + ".");

                            // Public folders are synced on every healthy server. Only their
                            // permissions depend on the license flag.
                            var pfStats = PublicFolderTransaction.SyncPfs(srvr.ExchangeServerId);
                            retMessages.AppendLine("Synching Exchange Public Folders Completed. Status: " + pfStats.Status + ".");
                            if (serviceIsValid)
                            {
                                var pfPermStats = PublicFolderTransaction.SyncPfPermissions(srvr.ExchangeServerId);
                                retMessages.AppendLine("Synching Exchange Public Folder Permissions Completed. Status: " +
                                                       pfPermStats.Status + ".");
                            }
                        }

                    // The second phase switches to the servers with roles visible to apiUserId. An
                    // empty list returns success at once, so the per-server loop and the final log
                    // are skipped.
                    allExchServers = ServerTransaction.GetServersWithServerRoles(apiUserId).ToList();

                    if (allExchServers.Any())
                    {
                        // The OAB and certificate steps run only for a specific organization,
                        // never for a full sync.
                        if (orgId > 0)
                        {
                            var orgHasOAB = PowerShellTransaction.CmdHasOab(new ExchangeDiagnosticHelper(), orgId);

                            if (!orgHasOAB)
                            {
                                // This first log is written before the failure text is appended,
                                // so on a failure the org log gets two entries, the second one
                                // with the status message.
                                var newStatsOAB = PowerShellTransaction.NewOab(new ExchangeDiagnosticHelper(), orgId);
                                OrganizationTransaction.LogOrgActionAsync(retMessages.ToString(), apiUserId, orgId, dtNow, "OrgOAB");

                                if (!newStatsOAB.Status)
                                {
                                    retMessages.AppendLine("Creating an Offline Address Book Status: " +
                                                     newStatsOAB.Message + ".");

                                    OrganizationTransaction.LogOrgActionAsync(retMessages.ToString(), apiUserId, orgId, dtNow, "OrgOAB");
                                    // Returns a failed result. The per-server loop and the final
                                    // log are skipped.
                                    retVal.State = false;
                                    retVal.Message = "Process Not Done";
                                    return retVal;
                                }
                            }

                            // Runs whether the OAB already existed or was just created. A failed
                            // OAB sync returns a failed result right after the log is written.
                            var orgSyncStats = PowerShellTransaction.OrgSyncOAB(new ExchangeDiagnosticHelper(), orgId);
                            retMessages.AppendLine("Updating OAB Status: " + orgSyncStats.Status + "." + (!string.IsNullOrWhiteSpace(orgSyncStats.Message) ? " Message/Reason: " + orgSyncStats.Message + "." : ""));
                            OrganizationTransaction.LogOrgActionAsync(retMessages.ToString(), apiUserId, orgId, dtNow, "OrgOAB");

                            if (!orgSyncStats.Status)
                            {
                                retVal.State = false;
                                retVal.Message = "Process Not Done";
                                return retVal;
                            }

                            var isValidFqdns = PowerShellTransaction.AreValidFqdns(new ExchangeDiagnosticHelper(), false, orgId);

                            if (!isValidFqdns)
                            {
                                // The dictionary's first key is used as the unified FQDN and its
                                // first value as the install identifier. An empty dictionary makes
                                // First throw, which the outer catch turns into the exception
                                // result. The servers list is known to be non-empty here.
                                var unifiedFqdnTasks = PowerShellTransaction.UpdateFqdnsForSps(new ExchangeDiagnosticHelper(), allExchServers, allExchServers.First().Organization.PrimaryDomain, orgId);

                                string unifiedFqdn = unifiedFqdnTasks.Keys.First();
                                string install = unifiedFqdnTasks.Values.First();

                                // With a blank install value the certificate steps are skipped and
                                // the sync continues to the per-server loop.
                                if (!string.IsNullOrWhiteSpace(install))
                                {
                                    // Read before inspection so the request record can be marked
                                    // applied once allocation succeeds. A null record only skips
                                    // that update.
                                    var certStatus = CertificateTransaction.GetRequestedCertificateStatus(apiUserId, orgId, install);

                                    // When the inspector returns no results, no certificate is
                                    // allocated and no failure is reported.
                                    var okInspectorResults = PowerShellTransaction.InspectCertificateValidity(new ExchangeDiagnosticHelper(), install, unifiedFqdn, orgId);

                                    if (okInspectorResults.Any())
                                    {
                                        // Only the first inspection result is checked. An invalid
                                        // certificate logs its issues and returns a failed result.
                                        var results = okInspectorResults.Values.First();

                                        if (!results.IsValid)
                                        {
                                            retMessages.AppendLine(": " + results.IssuesFound);

                                            OrganizationTransaction.LogOrgActionAsync(retMessages.ToString(), apiUserId, orgId,
                                                dtNow, "OrgOAB");
                                            retVal.State = false;
                                            retVal.Message = "Process Not Done";
                                            return retVal;
                                        }

                                        // The thumbprint is upper-cased before it is passed to the
                                        // allocation command.
                                        var certApply = PowerShellTransaction.AllocateCert(new ExchangeDiagnosticHelper(), install, results.Thumbrint.ToUpper(), orgId);

                                        retMessages.AppendLine("Processing Certificate Allocation Task." +
                                                               " Status: " + certApply.Status + "." +
                                                               (!string.IsNullOrWhiteSpace(certApply.Message)
                                                                   ? " Message: " + certApply.Message + "."
                                                                   : ""));

                                        if (!certApply.Status)
                                        {
                                            OrganizationTransaction.LogOrgActionAsync(retMessages.ToString(), apiUserId, orgId,
                                                dtNow, "OrgOAB");
                                            retVal.State = false;
                                            retVal.Message = "Process Not Done";
                                            return retVal;
                                        }

                                        if (certStatus != null)
                                        {
                                            // The request is stamped with the full log text up to
                                            // this point and the current time.
                                            certStatus.CurrentStatus = (int)ReqCertificateStatus.Applied;
                                            certStatus.LogData = retMessages.ToString();
                                            certStatus.LastUpdated = DateTime.Now;

                                            CertificateTransaction.UpdateRequestedCertificateStatus(apiUserId,certStatus);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        return retVal;
                    }

                    // The quota pass handles every server with roles. It does not depend on the
                    // orgId filter, apart from the OAB sync call further down, which passes orgId.
                    foreach (var srvr in allExchServers)
                    {
                        // Health is checked again here. This call also appends status lines to
                        // retMessages a second time for servers already checked in the first
                        // phase.
                        var srvrStats = DeterminServerAdminStatus(srvr);

                        // The Active Directory server object update runs before the health check,
                        // so it also runs for servers that are then skipped.
                        retMessages.AppendLine(actDirTasksObj.UpdateActiveDirectoryServerObjects(srvr.ServerRoleHolder).ToString());
                        if (srvrStats == null || !srvrStats.State)
                        {
                            continue;
                        }

                        // The per-server accumulators reset here. dbUsedSize sums the organization
                        // summary sizes and the database sizes for this server only.
                        orgQuotaResources = new List<Models.Report.QuotaResourceDto>();
                        var dbUsedSize = 0d;

                        retMessages.AppendLine("Getting Quota Stats for Server: " + srvr.DisplayName);
                        retMessages.AppendLine(string.Empty);

                        var orgsOnPlatformServer =
                            OrganizationTransaction.GetOrganizationsOnServer(srvr.ServerId).ToList();

                        retMessages.AppendLine("Determining Organizations on the Server.");
                        retMessages.AppendLine("There Are " + orgsOnPlatformServer.Count() + " Organizations On THIS Server.");
                        retMessages.AppendLine(string.Empty);

                        retMessages.AppendLine(ServerConnectionInformation.GetServerCmdConnectionDetails(srvr.ServerRoleHolder, ServerPasswords[srvr.ServerRoleHolder.ServerId]));
                        // The last argument is true only when the server's role is Edge. The
                        // result is stored through AddReputationToExchangeLog.
                        var edgeData = PowerShellTransaction.GetSenderReputation(srvr.ServerRoleHolder, ServerPasswords[srvr.ServerRoleHolder.ServerId],
                            srvr.ServerRoleId == (int)ServerRoles.Edge);

                        AddReputationToExchangeLog(apiUserId, edgeData);

                        foreach (var org in orgsOnPlatformServer)
                        {
                            retMessages.AppendLine("Processing Org: " + org.OrganizationName);
                            retMessages.AppendLine("Organization Inforamtion: ");
                            retMessages.AppendLine(org.ObjectToXmlString(org.GetType()));
                            retMessages.AppendLine(string.Empty);

                            // Sets the organization's Active Directory path before its full record
                            // is loaded and processed.
                            ActiveDirectoryTransaction.SetOrganizationPath(org.ActiveDirectoryOrganization);

                            var organization = OrganizationTransaction.GetFullOrganizationByOrgId(org.OrganizationId, 0);

                            #region Quota Packages

                            // quotaPackage holds quota values in the units used by the Exchange
                            // commands. Values stored on package records are 1024 times these, and
                            // every write-back multiplies by 1024. Example: a stored HardQuota of
                            // 5120 becomes 5 here and is written back as 5120.
                            ExchangeDatabaseUsageDto quotaPackage = null;
                            var packageId = 0;
                            var synchMssqlQuota = false;

                            var exchangeUsage = PowerShellTransaction.GetTenantQuotaCheck(srvr.ServerRoleHolder, organization);

                            // An active package takes priority. Without one, the default package
                            // is used and also becomes the org's package through
                            // ChangeQuotaPackage.
                            if (organization.ActiveQuotaPackageId != null)
                            {
                                packageId = (int)organization.ActiveQuotaPackageId;

                                retMessages.AppendLine("Setting Quota Package From Organization to " + organization.ActiveQuotaPackageId + ".");
                                retMessages.AppendLine(string.Empty);

                                quotaPackage = new ExchangeDatabaseUsageDto
                                {
                                    HardQuota = organization.ActiveQuotaPackage.HardQuota / 1024,
                                    SoftQuota = organization.ActiveQuotaPackage.SoftQuota / 1024
                                };

                                // The converted values replace the divided ones only when private
                                // and archive usage both came back. The active package is then
                                // saved with them at once.
                                if (exchangeUsage != null && exchangeUsage.Private != null && exchangeUsage.Archive != null)
                                {
                                    quotaPackage = organization.ActiveQuotaPackage.ConvertSoftHardQuota2MegaBytesExchange(exchangeUsage.Private,
                                        exchangeUsage.Archive);

                                    organization.ActiveQuotaPackage.HardQuota = quotaPackage.HardQuota * 1024;
                                    organization.ActiveQuotaPackage.SoftQuota = quotaPackage.SoftQuota * 1024;
                                    OrganizationTransaction.UpdateOrganizationQuotaPackage(apiUserId, organization.ActiveQuotaPackage);
                                }
                            }
                            else
                            {
                                // Without usage data, the default package is converted with no usage.
                                quotaPackage = organization.DefaultQuotaPackage.SortToExchange2007(exchangeUsage?.Private, exchangeUsage?.Archive);

                                synchMssqlQuota = true;
                                // Casting the nullable default package id throws when the org has
                                // no default package either. The outer catch then ends the sync.
                                packageId = (int)organization.DefaultQuotaPackageId;

                                retMessages.AppendLine("Setting Quota Package From Organization Default to " + organization.DefaultQuotaPackageId + ".");
                                retMessages.AppendLine(string.Empty);

                                OrganizationTransaction.ChangeQuotaPackage(apiUserId, packageId, org.OrganizationId);
                            }

                            #endregion

                            retMessages.AppendLine("Quota Package (Organization Based) Information: ");
                            retMessages.AppendLine(quotaPackage.ObjectToXmlString(quotaPackage.GetType()));
                            retMessages.AppendLine(string.Empty);

                            // Set only on the default-package path. The command's return value is
                            // logged as text and its status is reported as unknown, because
                            // nothing checks it.
                            if (synchMssqlQuota)
                            {
                                // The tenant's quotas use HardQuota for ProhibitSendQuota, and
                                // SoftQuota for both ProhibitSendReceiveQuota and
                                // IssueWarningQuota.
                                var tenantProcessor = PowerShellTransaction.InvokeExchangeCommand(srvr.ServerRoleHolder, ServerPasswords[srvr.ServerRoleHolder.ServerId],
                                                                                          RemotePowerShellCmds.NewExchangeTransportServiceQuota, null, new Dictionary<string, object> { { "Tenant", organization.TrimedOrganizationName }, { "ProhibitSendQuota", quotaPackage.HardQuota }, { "ProhibitSendReceiveQuota", quotaPackage.SoftQuota }, { "IssueWarningQuota", quotaPackage.SoftQuota } }) as string;

                                retMessages.AppendLine("Synching MSSQL Organization Quota Values: Status: Unknown.");
                                retMessages.AppendLine("Command Return Data: " + tenantProcessor);
                                retMessages.AppendLine(string.Empty);

                                OrganizationTransaction.LogOrgActionAsync(retMessages.ToString(), apiUserId, org.OrganizationId, DateTime.Now, "MSSQL-OrgQuota");
                            }
                            else
                            {
                                // Runs when the active package was used.
                                retMessages.AppendLine(org.OrganizationName + " Does not have a default or active quota, skipping updating the SQL database quota information for these.");
                                retMessages.AppendLine(string.Empty);
                            }

                            ExchangeDatabaseUsageDto quotaCheck = null;
                            // Exchange quota defaults are read separately for each organization on
                            // the server, and the smallest usage among them is computed.
                            var quotaData = PowerShellTransaction.GetExchangeQuotaDefaults(srvr.ServerRoleHolder).ToList();

                            var smallestExchangeQuota = quotaData.CalculateSmallestUsage();

                            quotaCheck =
                                quotaData.FirstOrDefault(d => d.DisplayName != null && d.DisplayName.Contains("Organization"));

                            if (quotaCheck != null)
                            {
                                // The generic quota command runs only when hard and soft both
                                // differ from the smallest values. Example: an Organization entry
                                // of 10/8 against a smallest entry of 10/6 has equal hard values,
                                // so nothing is sent. This command carries no Tenant parameter.
                                if (quotaCheck.HardQuota != smallestExchangeQuota.HardQuota &&
                                    quotaCheck.SoftQuota != smallestExchangeQuota.SoftQuota)
                                {
                                    var tenantProcessorGen = PowerShellTransaction.InvokeExchangeCommand(srvr.ServerRoleHolder, ServerPasswords[srvr.ServerRoleHolder.ServerId],
                                        RemotePowerShellCmds.NewExchangeTransportServiceQuota, null, new Dictionary<string, object> { { "ProhibitSendQuota", smallestExchangeQuota.HardQuota }, { "ProhibitSendReceiveQuota", smallestExchangeQuota.SoftQuota }, { "IssueWarningQuota", smallestExchangeQuota.SoftQuota } }) as string;

                                    retMessages.AppendLine("Synching Generic Quota Values: Status: Unknown.");
                                    retMessages.AppendLine("Command Return Data: " + tenantProcessorGen);
                                    retMessages.AppendLine(string.Empty);
                                }
                            }

                            // Without an active package, the default package is overwritten with
                            // the Exchange Organization entry when both its quotas are positive.
                            // Otherwise the smallest usage is used.
                            if (organization.ActiveQuotaPackageId == null)
                            {
                                var orgUsage =
                                    quotaData.FirstOrDefault(
                                        d => d.DisplayName != null && d.DisplayName.Contains("Organization"));

                                if (orgUsage != null && orgUsage.HardQuota > 0 && orgUsage.SoftQuota > 0)
                                {
                                    quotaPackage = orgUsage;
                                    packageId = (int)organization.DefaultQuotaPackageId;

                                    retMessages.AppendLine("Updating Quota Package From Org Usage Exchange For Org Quota Package of " + organization.ActiveQuotaPackageId + ".");
                                    retMessages.AppendLine(string.Empty);
                                }
                                else
                                {
                                    retMessages.AppendLine("Updating Org Quota Package From Exchange Default For Org Quota Package of " + organization.ActiveQuotaPackageId + ".");
                                    retMessages.AppendLine(string.Empty);

                                    quotaPackage = quotaData.CalculateSmallestUsage();
                                    packageId = (int)organization.DefaultQuotaPackageId;
                                }

                                organization.DefaultQuotaPackage.HardQuota = quotaPackage.HardQuota * 1024;
                                organization.DefaultQuotaPackage.SoftQuota = quotaPackage.SoftQuota * 1024;

                                if (organization.ActiveQuotaPackageId == null)
                                    OrganizationTransaction.UpdateOrganizationQuotaPackage(apiUserId,
                                        organization.DefaultQuotaPackage);
                            }
                            else
                            {
                                // With an active package, the values from the branch above are
                                // saved again after conversion back to stored units.
                                organization.ActiveQuotaPackage.HardQuota = quotaPackage.HardQuota * 1024;
                                organization.ActiveQuotaPackage.SoftQuota = quotaPackage.SoftQuota * 1024;
                                OrganizationTransaction.UpdateOrganizationQuotaPackage(apiUserId, organization.ActiveQuotaPackage);
                            }


                            // The organization's own package always gets the final quotaPackage
                            // values, including both calculation sizes, in stored units.
                            organization.OrganizationQuotaPackage.HardQuota = quotaPackage.HardQuota * 1024;
                            organization.OrganizationQuotaPackage.SoftQuota = quotaPackage.SoftQuota * 1024;
                            organization.OrganizationQuotaPackage.CalculationMinSize = quotaPackage.CalculationMinSize * 1024;
                            organization.OrganizationQuotaPackage.CalculationMaxSize = quotaPackage.CalculationMaxSize * 1024;

                            OrganizationTransaction.UpdateOrganizationQuotaPackage(apiUserId, organization.OrganizationQuotaPackage);

                            // Passes the method's orgId rather than this org's id, so a full sync
                            // calls it with 0. The result object is concatenated into the log as
                            // text.
                            var orgSyncPart2 = PowerShellTransaction.OrgSyncOAB(new ExchangeDiagnosticHelper(), orgId);
                            retMessages.AppendLine("Final Status of Org Sync Part 2: " + orgSyncPart2);
                            retMessages.AppendLine(string.Empty);

                            // This command and the next both target the organization's unit
                            // through its trimmed name.
                            var orgUnitDetails = PowerShellTransaction.GetMessageTrackingInformation(srvr.ServerRoleHolder,
                                ServerPasswords[srvr.ServerRoleHolder.ServerId],
                                RemotePowerShellCmds.GetMailbox, null, new Dictionary<string, object> { { "OrganizationalUnit", organization.TrimedOrganizationName } });

                            retMessages.AppendLine("Synching Mailboxes Count for Organization.");

                            var removeUnusedSizeMailboxes = PowerShellTransaction.InvokeExchangeCommand(srvr.ServerRoleHolder, ServerPasswords[srvr.ServerRoleHolder.ServerId],
                                RemotePowerShellCmds.RemoveUnusedSizeMailboxSizes, null, new Dictionary<string, object> { { "OrganizationalUnit", organization.TrimedOrganizationName } });

                            retMessages.AppendLine("Synching Mailboxes Is Complete.");

                            // The Info2 value of the summary result is added to the server's
                            // used-size total.
                            var stats = OrganizationTransaction.SyncExchangeOrgSummary(srvr.ExchangeServerId, organization.OrganizationId);

                            retMessages.AppendLine("Synching Organization Summary Statistics, Status: " + stats.Status + ".");                        

                            retMessages.AppendLine(string.Empty);

                            dbUsedSize += stats.Info2;

                            // A quota report entry is logged only when the usage type contains the
                            // calculated-quota marker.
                            if (quotaPackage.UsageType.Contains(AppServiceStatics.CalculatedQuota))
                            {
                                OrganizationTransaction.LogOrganizationExchangeQuotaReportAsync(org.OrganizationId, quotaPackage.Usage, quotaPackage.SoftQuota, quotaPackage.HardQuota);
                            }

                            // Each org row records the default package id, even when an active
                            // package supplied the values.
                            orgQuotaResources.Add(new Models.Report.QuotaResourceDto
                            {
                                OrganizationId = org.OrganizationId,
                                CreatedBy = apiUserId,
                                DateCreated = DateTime.Now,
                                IsDeleted = false,
                                QuotableResourceId = AppServiceStatics.ProductID.ExchangeStorageID,
                                QuotaMb = quotaPackage.Usage,
                                QuotaPackageId = organization.DefaultQuotaPackageId,
                                UsageType = quotaPackage.UsageType
                            });
                        }

                        // A server-wide row with OrganizationId and QuotaPackageId set to -1 is
                        // added only when more than one org is hosted on this server. Example:
                        // with a single org, only that org's row is inserted.
                        if (orgsOnPlatformServer.Count() > 1)
                        {
                            var quotaData = PowerShellTransaction.GetExchangeQuotaDefaults(srvr.ServerRoleHolder).ToList();
                            var serverUsage =
                            quotaData.FirstOrDefault(d => d.DisplayName != null && d.DisplayName.Contains("GetMailboxDatabase"));

                            ExchangeDatabaseUsageDto quotaPackage;
                            // Uses the GetMailboxDatabase entry when both of its quotas are
                            // positive, and the smallest usage otherwise.
                            if (serverUsage != null && serverUsage.HardQuota > 0 && serverUsage.SoftQuota > 0)
                                quotaPackage = serverUsage;
                            else
                                quotaPackage = quotaData.CalculateSmallestUsage();
                            

                                orgQuotaResources.Add(new Models.Report.QuotaResourceDto
                            {
                                OrganizationId = -1,
                                CreatedBy = apiUserId,
                                DateCreated = DateTime.Now,
                                IsDeleted = false,
                                QuotableResourceId = AppServiceStatics.ProductID.ExchangeStorageID,
                                QuotaMb = quotaPackage.Usage,
                                QuotaPackageId = -1,
                                UsageType = "Measured Limits (Globals - ACD)"
                            });
                        }

                        // Database sizes and the quota insert are processed only when the server
                        // hosts at least one organization.
                        if (orgsOnPlatformServer != null && orgsOnPlatformServer.Count() > 0)
                        {
                            using (var dta = new UnitOfWorkScope())
                            {
                                // Reads the Exchange database list. A null result leads to one
                                // connectivity check and one retry.
                                var exchStorageUsage =
                                        PowerShellTransaction.InvokeExchangeCommand(srvr.ServerRoleHolder,
                                            ServerPasswords[srvr.ServerRoleHolder.ServerId],
                                            RemotePowerShellCmds.ExchangeDatabases) as IList<Dictionary<string, object>>;

                                if (exchStorageUsage != null)
                                {
                                    dbUsedSize += exchStorageUsage.ConvertDictionary2DatabaseMailboxDto().Sum(e => e.DatabaseSize);
                                }
                                else
                                {
                                    var serverCheckAgainFull =
                                        ServerTransaction.CheckServerStateFullAccess(srvr,
                                            ServerPasswords[srvr.ServerRoleHolder.ServerId]);
                                    retMessages.AppendLine("Checking Connectivity to " + srvr.DisplayName + ": " +
                                                    serverCheckAgainFull.Status + ".");

                                    exchStorageUsage =
                                        PowerShellTransaction.InvokeExchangeCommand(srvr.ServerRoleHolder,
                                            ServerPasswords[srvr.ServerRoleHolder.ServerId],
                                            RemotePowerShellCmds.ExchangeDatabases) as IList<Dictionary<string, object>>;

                                    if (exchStorageUsage != null)
                                    {
                                        // On a second failure nothing is added, so the total holds
                                        // only the organization summary sizes.
                                        dbUsedSize += exchStorageUsage.ConvertDictionary2DatabaseMailboxDto().Sum(e => e.DatabaseSize);

                                        retMessages.AppendLine("Connectivity to " + srvr.DisplayName +
                                                        " Was Shown to Be Possible. Based on Requested Usage Data.");
                                    }
                                    else
                                    {
                                        retMessages.AppendLine("Connectivity to " + srvr.DisplayName +
                                                        " Was Not Possible. Multiary Usage will show zero.");
                                    }
                                }
                            }

                            // The insert runs on its own new unit of work and context, after the
                            // scope above has closed, and adds every row gathered for this server.
                            var newItemsAdded =  OrganizationTransaction.InsertOrganizationQuotableItems(new UnitOfWork(DataContextFactory.CreateContext()), apiUserId, orgQuotaResources.ToArray());
                            retMessages.AppendLine("New Quota Items Added [Should be true]: " + newItemsAdded);

                            retMessages.AppendLine(string.Empty);
                            retMessages.AppendLine("Total on ACD DB Usage: " + dbUsedSize);
                        }
                        else
                        {
                            retMessages.AppendLine(@"Error occured getting calclating Exchange totals for this server. 
                                                            It's Possible But Highly Unlikely, That this server is 
                                                            not an Exchange Server, which is why it came back null.");
                        }
                   

                        retMessages.AppendLine("Synching Removed Conent Mailbox Linkers");
                        // Called once for each server in the loop, with no server argument.
                        var linkSyncStats = MailboxTransaction.SyncRemovedLinkMailboxes();
                        retMessages.AppendLine("Synching Removed Conent Mailbox Linkers: " + linkSyncStats.Status);
                        retMessages.AppendLine(string.Empty);

                        retMessages.AppendLine("Synching Exchange ActiveSync Devices On Server: " + srvr.DisplayName);
                        retMessages.AppendLine(string.Empty);

                        // ActiveSync devices are synced with the same stored password for the
                        // server.
                        var eas = ExchangeAsTransaction.ProcessEasDeviceSynchronization(srvr, ServerPasswords[srvr.ServerRoleHolder.ServerId]);
                        retMessages.AppendLine("Synching Exchange ActiveSync Devices On Server: "  + srvr.DisplayName +
                                        " Returned Status: " + eas.Status);
                        retMessages.AppendLine(string.Empty);

                        retMessages.AppendLine("Service Status for " + srvr.DisplayName);
                        // Copies the health messages into the returned result, so the caller gets
                        // the messages of every server processed in this loop.
                        foreach (var m in srvrStats.MessageList)
                        {
                            retVal.MessageList.Add(m);

                            retMessages.AppendLine(m);
                        }

                        retMessages.AppendLine(string.Empty);
                    }

                    // The full accumulated log is stored under "OrgSync" only when logging is
                    // requested and no early return happened.
                    if (logging)
                    {
                        retMessages.AppendLine("Popluated from Resource Test: " + retMessages);

                        OrganizationTransaction.LogOrgActionAsync(retMessages.ToString(), apiUserId, orgId,
                            DateTime.Now, "OrgSync");
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in any phase replaces the result with the one built by
                // AddHCException from the log text so far.
                retVal = AddHCException(retMessages, ex);
            }

            return retVal;
        }

        /// <summary>
        /// Checks a server's state and returns State true only when it is reachable over RPC,
        /// reports an Exchange version, and passes the power and performance checks. On success it
        /// also syncs transport information, health records and endpoint services. A server that is
        /// not reachable over RPC returns false with only the status line logged. The other
        /// failures go through AddExchangeErrorLog. A transport sync exception is recorded in
        /// MessageList and does not fail the check.
        /// </summary>
        private StatusDto DeterminServerAdminStatus(Models.ExchangeServer.ExchangeServerDto srvr)
        {
            // MessageList starts empty, so callers can read it even when nothing was added.
            var retVal = new StatusDto { State = false, MessageList = new List<string>() };

            // Both sync loops depend on this result to decide whether a server is processed.
            var srvrStatus = ServerTransaction.CheckServerState(srvr);

            if (srvrStatus == null)
            {
                retVal.Message = "Error, Server Status Check Object Is Null";
                return retVal;
            }

            retMessages.AppendLine("Status for " + srvr.DisplayName +
                            ": Connection : " + srvrStatus.IsAvailibleOverRpc + ". Exchange Health: " +
                            srvrStatus.IsExchangeHealthy + ". Exist in Reports: " +
                            srvrStatus.ExistsInReports + ". Exchange Provisioning More: " +
                            srvrStatus.IsMorePowerful + ". Connection Performance Good: " +
                            srvrStatus.IsGoodPerformance);

            if (srvrStatus.IsAvailibleOverRpc)
            {
                // Uses Append rather than AppendLine, so the next log entry continues on the same
                // line.
                retMessages.Append("Processing Server Status Success For: " + srvr.DisplayName);

                if (string.IsNullOrWhiteSpace(srvrStatus.ExchangeVersion))
                {
                    retMessages.AppendLine("Exchange Server Version Not Found");
                    return AddExchangeErrorLog(retMessages, srvr);
                }

                retMessages.AppendLine("Server Status Returned: " + srvrStatus.IsExchangeHealthy);

                // The health record is synced here, before the power and performance checks, and
                // again after the transport sync, so a healthy server is synced twice.
                ExchangeHealthTransaction.SynchExchangeHealthExists(retMessages, srvr, srvrStatus);

                if (!srvrStatus.IsMorePowerful)
                {
                    return AddExchangeErrorLog(retMessages, srvr);
                }

                retMessages.AppendLine("Server Status Returned: " + srvrStatus.IsGoodPerformance);

                if (!srvrStatus.IsGoodPerformance)
                {
                    return AddExchangeErrorLog(retMessages, srvr);
                }

                try
                {
                    // Failures here are caught so that the health and endpoint steps below still
                    // run.
                    ServerTransaction.SynchServerTransportInformation(srvr.Server, logging: true);
                }
                catch (Exception exc)
                {
                    retVal.MessageList.Add(DateTime.Now + @" There was an error processing the 
                                            SynchServerTransportInformation Task: " + exc);
                }

                ExchangeHealthTransaction.SynchExchangeHealthExists(retMessages, srvr, srvrStatus);

                EndPointsTransaction.SynchExchangeServices(srvr);

                // Reached only after the version, power and performance checks have passed.
                retVal.State = true;
            }

            return retVal;
        }

        #endregion
    }
}
