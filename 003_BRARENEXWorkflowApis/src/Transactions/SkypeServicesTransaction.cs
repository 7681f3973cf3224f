/*
 * Synchronizes Skype-related resources, either for all organizations or for one, and then deletes
 * orphaned Active Directory OUs. SyncSkypeResources creates any missing collaborator transactions,
 * fills their cached lists (organizations, AD objects, endpoints, licenses, users, SIP domains,
 * line URIs, servers), optionally logs the online server OU data, and finally calls
 * DeleteOrphanedOUs. The private collaborator fields persist on the instance, so a later call
 * reuses the same objects and their already-loaded lists. DeleteOrphanedOUs reads
 * ActiveDirectoryObjects filled during loading, so it has to run after the loading phase.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Transactions;
using BRARENEX.Common.Logging;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.EntityFramework;
using BRARENEX.Workflow.Apis.Models.Organization;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Skype;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

#endregion

namespace BRARENEX.Workflow.Apis.Transactions
{
    public class SkypeServicesTransaction : ServicesBaseTransaction, ISkypeServicesTransaction
    {
        #region private variables

        /// <summary>
        /// Collaborators are created on the first sync and kept for the instance's lifetime, so
        /// later syncs reuse their cached state.
        /// </summary>
        private ISkypeSipDomainTransaction _skypeSipDomainTransaction;
        private ISkypeUserTransaction _skypeUserTransaction;
        private ILineUriTransaction _lineUriTransaction;
        private IOrganizationTransaction _organizationTransaction;
        private IServersTransaction _serversTransaction;
        private ILicenseTransaction _licenseTransaction;
        private IEndpointsTransaction _endpointsTransaction;
        private Dictionary<string, string> endpointTypes;
        private IActiveDirectoryTransaction _activeDirectoryTransaction;

        #endregion

        #region public properties

        /// <summary>
        /// These public properties are separate from the private fields above; setting them does
        /// not change which collaborators SyncSkypeResources uses.
        /// </summary>
        public ISkypeSipDomainTransaction SipDomainTransaction { get; set; }
        public ISkypeUserTransaction SkypeUserTransaction { get; set; }
        public ILineUriTransaction LineUriTransaction { get; set; }
        public IOrganizationTransaction OrganizationTransaction { get; set; }
        public IServersTransaction ServerTransaction { get; set; }
        public ILicenseTransaction LicenseTransaction { get; set; }
        public IEndpointsTransaction Endpoints { get; set; }
        public IActiveDirectoryTransaction ActiveDirectoryTransaction { get; set; }
        /// <summary>
        /// Replaced with a new empty dictionary at the start of every sync.
        /// </summary>
        public Dictionary<string, string> ServerLicenseStatus { get; set; }

        //Results Logging        
        public StringBuilder retMessages;

        //== logging bool
        private bool isLogging = false;
        private string timeStamp;

        #endregion

        #region internal methods

        /// <summary>
        /// An orgId of 0 loads data for every organization, and any other value loads data for that
        /// one organization. apiUserId is used only by the orphan cleanup, and logging turns on the
        /// online server OU log. The returned status always has IsSuccess true, and its
        /// ReturnedObject holds the cleanup's StatusDto.
        /// </summary>
        public StatusDto SyncSkypeResources(int apiUserId, bool logging = false, int orgId = 0)
        {
            // Per-call state is reset here, so results from an earlier sync are not carried over.
            retMessages = new StringBuilder();
            endpointTypes = new Dictionary<string, string>();
            retMessages.Clear();
            ServerLicenseStatus = new Dictionary<string, string>();
            isLogging = logging;
            // This scope only wraps collaborator creation; nothing is saved inside it.
            using (UnitOfWorkScope scope = new UnitOfWorkScope(DbContextScopeOption.RequiresNew))
            {
                // Each collaborator is created only when its field is null, so an instance already
                // present keeps its cached data.
                if (_skypeSipDomainTransaction == null)
                {
                    var newSipDomainsTransaction = new SkypeSipDomainTransaction();
                    _skypeSipDomainTransaction = newSipDomainsTransaction;
                }

                if (_serversTransaction == null)
                {
                    var newServerTransaction = new ServersTransaction();
                    _serversTransaction = newServerTransaction;
                }

                if (_endpointsTransaction == null)
                {
                    var newEndpointsTransaction = new EndpointsTransaction();
                    _endpointsTransaction = newEndpointsTransaction;
                }

                if (_organizationTransaction == null)
                {
                    var newOrganizationTransaction = new OrganizationTransaction();
                    _organizationTransaction = newOrganizationTransaction;
                }

                if (_skypeUserTransaction == null)
                {
                    var newUserTransaction = new SkypeUserTransaction();
                    _skypeUserTransaction = newUserTransaction;
                }

                if (_licenseTransaction == null)
                {
                    var newLicenseTransaction = new LicenseTransaction();
                    _licenseTransaction = newLicenseTransaction;
                }

                if (_lineUriTransaction == null)
                {
                    var newLineUriTransaction = new LineUriTransaction();
                    _lineUriTransaction = newLineUriTransaction;
                }

                if (_activeDirectoryTransaction == null)
                {
                    var newActiveDirectoryTransaction = new ActiveDirectoryTransaction();
                    _activeDirectoryTransaction = newActiveDirectoryTransaction;
                }
            }

            StatusDto statusDto = new StatusDto();

            // Zero is the "all organizations" case; every other value takes the
            // single-organization branch below.
            if (orgId == 0)
            {
                // Organizations is replaced with the full list from a search using a default
                // OrganizationSearchDto.
                _organizationTransaction.Organizations = _organizationTransaction.GetAllOrganizations(new OrganizationSearchDto()).Organizations;
                if (_activeDirectoryTransaction != null)
                {
                    _activeDirectoryTransaction.ActiveDirectoryObjects =
                        _activeDirectoryTransaction.GetAllActiveDirectoryData();
                }

                if (_endpointsTransaction != null)
                {
                    _endpointsTransaction.OrganizationEndpoint =
                        _endpointsTransaction.GetAllOrganizationEndpoints();
                    _endpointsTransaction.AvailableEndpoints =
                        _endpointsTransaction.GetAvailableEndpoints();
                }

                // Licence lists are reloaded only when empty, which requires them to be non-null
                // already; a non-empty list from an earlier call is kept.
                if (_licenseTransaction.OrganizationLicenses.Count == 0)
                {
                    _licenseTransaction.OrganizationLicenses =
                        _licenseTransaction.GetAllOrganizationLicenses();
                }

                if (_licenseTransaction.AvailableLicenses.Count == 0)
                {
                    _licenseTransaction.AvailableLicenses = _licenseTransaction.GetAvailableLicenses();
                }

                // Users, SIP domains and line URIs load only when their list is still null; any
                // return value of these calls is not used here.
                if (_skypeUserTransaction.SkypeUsers == null)
                {
                    _skypeUserTransaction.GetAllSkypeUsers();
                }

                if (_skypeSipDomainTransaction.SipDomains == null)
                {
                    _skypeSipDomainTransaction.GetAllSkypeSipDomains();
                }

                if (_lineUriTransaction.LineUriList == null)
                {
                    _lineUriTransaction.GetAllLineUri();
                }

                if (_serversTransaction != null)
                {
                    _skypeUserTransaction.GetAllSkypeUsers();

                    // The server list is always reloaded on this path, whatever it held before.
                    _serversTransaction.Servers = _serversTransaction.GetAllServers();
                }
            }
            else
            {
                // Single-organization path: the organization's details are fetched and added to
                // the collaborator's Organizations list.
                OrganizationDto organization = _organizationTransaction.GetOrganizationDetails(orgId);
                _organizationTransaction.Organizations.Add(organization);

                if (organization != null)
                {
                    //Get AD Objects
                    if (_activeDirectoryTransaction != null)
                    {
                        // AD objects are narrowed to this organization, and that narrowed set is
                        // what the later orphan cleanup works on.
                        _activeDirectoryTransaction.ActiveDirectoryObjects =
                            _activeDirectoryTransaction.GetActiveDirectoryDataByOrgId(orgId);
                    }

                    if (_endpointsTransaction != null)
                    {
                        _endpointsTransaction.OrganizationEndpoint =
                            _endpointsTransaction.GetAllEndpointsForOrgId(orgId);
                        _endpointsTransaction.AvailableEndpoints =
                            _endpointsTransaction.GetAvailableEndpoints();
                    }

                    // Unlike the all-organizations path, licences are always reloaded here for
                    // this organization.
                    _licenseTransaction.OrganizationLicenses = _licenseTransaction.GetLicenseByOrgId(orgId);
                    _licenseTransaction.AvailableLicenses = _licenseTransaction.GetAvailableLicenses();

                    if (_skypeUserTransaction.SkypeUsers == null)
                    {
                        _skypeUserTransaction.GetAllSkypeUsersForOrg(orgId);
                    }

                    if (_skypeSipDomainTransaction.SipDomains == null)
                    {
                        _skypeSipDomainTransaction.GetSkypeSipDomainsForOrg(orgId);
                    }

                    if (_lineUriTransaction.LineUriList == null)
                    {
                        _lineUriTransaction.GetLineUriForOrg(orgId);
                    }

                    // Servers are loaded in full even when only one organization is being
                    // synchronized.
                    _serversTransaction.Servers = _serversTransaction.GetAllServers();
                }
            }

            // Success is set without any check, and Message carries whatever retMessages holds at
            // this point.
            statusDto.IsSuccess = true;
            statusDto.Message = retMessages.ToString();
        
            //Online Sever OU
            if (isLogging)
            {
                var onlineServerLog = DateTime.UtcNow;
                // The timestamp has the form yyyyMMdd-HHmmss in UTC: eight date digits, a hyphen
                // and six time digits, 15 characters in all.
                timeStamp = onlineServerLog.ToString("yyyyMMdd") + "-" + onlineServerLog.ToString("HHmmss");
                _activeDirectoryTransaction.LogOnlineServerOU(_activeDirectoryTransaction.ServersOUSearcherData, timeStamp);
            }

            // Cleanup runs last because it filters the ActiveDirectoryObjects loaded above, which
            // are all AD data or one organization's, depending on orgId.
            statusDto.ReturnedObject = DeleteOrphanedOUs(apiUserId, orgId); 
            
            return statusDto;
        }
        
        /// <summary>
        /// Runs in its own new unit of work, deletes AD objects that lack a server or user link,
        /// then queries servers for the API user, and commits. IsSuccess is set true before the
        /// work, and because nothing is caught, a failure surfaces as an exception rather than as a
        /// false status.
        /// </summary>
        private StatusDto DeleteOrphanedOUs(int apiUserId, int orgId)
        {
            StatusDto statusDto = new StatusDto();
            using (UnitOfWorkScope scope = new UnitOfWorkScope(DbContextScopeOption.RequiresNew))
            {
                statusDto.IsSuccess = true;
                LogHelper.LogToConsole("Deleting All OUs");
                // Two filtered lists are passed: objects with no ServerId and objects with no
                // UserId. An object where both are null appears in both lists.
                _activeDirectoryTransaction.DeleteServersOrUsersOUs(
                    _activeDirectoryTransaction.ActiveDirectoryObjects.Where(ou => ou.ServerId == null)
                        .ToList(),
                    _activeDirectoryTransaction.ActiveDirectoryObjects.Where(ou => ou.UserId == null)
                        .ToList());
                // Called with the sync's orgId, so for an all-organizations sync this receives 0.
                _serversTransaction.GetAllServersUnderApiUser(orgId, new Models.ApiUserDto { UserId = apiUserId });
                // Changes made inside this scope are committed here, once, after both calls have
                // finished.
                scope.SaveChanges();
            }
            return statusDto;
        }
        #endregion
    }
}
