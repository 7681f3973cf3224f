/*
 * Exposes scheduled maintenance jobs over HTTP. Each action checks that the transaction it
 * delegates to was injected, calls one or more methods on it, and turns the outcome into a status
 * code. Dependencies arrive through the constructor and are held in readonly fields, so no action
 * keeps state between requests. Most actions answer 200 with no body whatever the job did, so
 * their failures surface only as exceptions leaving the action. A few map a result flag or a
 * not-found exception to 400, 404 or 500. The only inputs are route segments and optional query
 * parameters.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.Servers;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Exceptions;
using HcNotFoundException = BRARENEX.Workflow.Apis.Exceptions.HCNotFoundException;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Every route here is a PUT with no request body that runs one scheduled job synchronously and
    /// answers only after that job returns (disableusers and advancedelete answer 500 when a user failed). ValidateRights is declared on the class, so it
    /// applies to every action below.
    /// </summary>
    [RoutePrefix("services")]
    [ValidateRights]
    public class ServicesController : BaseController
    {
        #region properties
        /// <summary>
        /// Read only by ServerBackup, which loads the server record through it before the backup
        /// transaction receives that record.
        /// </summary>
        private readonly IServersTransaction _serversTransaction;
        /// <summary>
        /// Shared by disableusers and advancedelete; both read IsSuccess from what it returns.
        /// </summary>
        private readonly IUserServicesTransaction _userServicesTransaction;

        private readonly IVirtualizationServicesTransaction _virtualizationServicesTransaction;
        private readonly IEmailServicesTransaction _emailServicesTransaction;
        /// <summary>
        /// The billing route makes five calls on this one dependency in a single request.
        /// </summary>
        private readonly IBillingServicesTransaction _billingServicesTransaction;
        /// <summary>
        /// Shared by the four bandwidth and disk usage routes, each calling a different method on
        /// it.
        /// </summary>
        private readonly IDiskBandwidthServicesTransaction _diskBandwidthServicesTransaction;
        private readonly IErrorLogTransaction _errorLogTransaction;
        private readonly IServerInfoTransaction _serverInfoTransaction;
        private readonly IHostMessagesServicesTransaction _hostMessagesServicesTransaction;
        /// <summary>
        /// Serves both exchange-queued-op and exchange-sync-resources.
        /// </summary>
        private readonly IExchangeServicesTransaction _mailboxServiceTransaction;
        private readonly ISkypeServicesTransaction _skypeServiceTransaction;
        private readonly ISharePointServiceTransaction _sharePointServiceTransaction;
        /// <summary>
        /// Serves both office365-sync-resources and office365-notifications.
        /// </summary>
        private readonly IOffice365ServicesTransaction _o365ServiceTransaction;
        private readonly IMailDomainTransaction _mailDomainsTransaction;
        private readonly ILogRotationTransaction _logRotationTransaction;
        /// <summary>
        /// Shared by database-backup and database-restore, which handle its errors the same way.
        /// </summary>
        private readonly IDatabasesTransaction _databasesTransaction;
        private readonly IVirtualizationServerTransaction _virtualizationServerTransaction;
        private readonly IWebsitesTransaction _websiteTransaction;
        private readonly IRbxBackupTransaction _rbxBackupTransaction;
        private readonly IAzureVirtualMachinesTransaction _azureVmTransaction;
        private readonly IUserTransaction _userTransaction;
        private readonly IHcConfigurationsTransaction _hcConfigurationsTransaction;
        #endregion

        /// <summary>
        /// Each argument is stored in the field of matching role, and none is rejected here when
        /// null. The parameter order differs from the field order, so match by name rather than
        /// position when adding a dependency. The actions test the field they delegate to before
        /// calling it.
        /// </summary>
        public ServicesController(IServersTransaction serversTransaction,
            IUserServicesTransaction userservicesTransaction,
            IVirtualizationServicesTransaction virtualizationservicesTransaction,
            IEmailServicesTransaction emailservicesTransaction,
            IBillingServicesTransaction billingservicesTransaction,
            IDiskBandwidthServicesTransaction diskBandwidthservicesTransaction,
            IErrorLogTransaction errorLogTransaction,
            IServerInfoTransaction serverInfoTransaction,
            IHostMessagesServicesTransaction hostMessagesServicesTransaction,
            IExchangeServicesTransaction mailboxServiceTransaction,
            IMailDomainTransaction mailDomainsTransaction,
            ILogRotationTransaction logRotationTransaction,
            IDatabasesTransaction databasesTransaction,
            IVirtualizationServerTransaction virtualizationServerTransaction,
            IWebsitesTransaction websiteTransaction, 
            IRbxBackupTransaction rbxBackupTransaction,
            IOffice365ServicesTransaction o365ServiceTransaction,
            ISkypeServicesTransaction skypeServiceTransaction,
            IAzureVirtualMachinesTransaction azureVmTransaction,
            ISharePointServiceTransaction sharePointServiceTransaction, 
            IUserTransaction userTransaction, 
            IHcConfigurationsTransaction hcConfigurationsTransaction)
        {
            this._serversTransaction = serversTransaction;
            this._userServicesTransaction = userservicesTransaction;

            this._virtualizationServicesTransaction = virtualizationservicesTransaction;
            this._emailServicesTransaction = emailservicesTransaction;
            this._billingServicesTransaction = billingservicesTransaction;
            this._diskBandwidthServicesTransaction = diskBandwidthservicesTransaction;
            this._errorLogTransaction = errorLogTransaction;
            this._serverInfoTransaction = serverInfoTransaction;
            this._hostMessagesServicesTransaction = hostMessagesServicesTransaction;
            this._mailboxServiceTransaction = mailboxServiceTransaction;
            this._mailDomainsTransaction = mailDomainsTransaction;
            this._logRotationTransaction = logRotationTransaction;
            this._databasesTransaction = databasesTransaction;
            this._virtualizationServerTransaction = virtualizationServerTransaction;
            this._websiteTransaction = websiteTransaction;
            this._rbxBackupTransaction = rbxBackupTransaction;
            this._o365ServiceTransaction = o365ServiceTransaction;
            this._skypeServiceTransaction = skypeServiceTransaction;
            this._azureVmTransaction = azureVmTransaction;
            _sharePointServiceTransaction = sharePointServiceTransaction;
            _userTransaction = userTransaction;
            _hcConfigurationsTransaction = hcConfigurationsTransaction;
        }

        /// <summary>
        /// This is the only action with ValidateModel. Its route takes an id of 0 or more, so
        /// creatvm/0 reaches the action, while a negative id never matches this route.
        /// </summary>
        [ValidateModel]
        [Route("creatvm/{provisioningserverid:int:min(0)}")]
        [HttpPut]
        public HttpResponseMessage VirtualizationOperations(int provisioningserverid)
        {
            // A missing dependency gives a bare 500 here instead of a NullReferenceException
            // further down; the same guard opens the other actions.
            if (_virtualizationServicesTransaction == null)
            {
                return Request.CreateResponse(HttpStatusCode.InternalServerError);
            }
            // the server's machines are linked to it; the outcome's message says whether any was
            var result = _virtualizationServicesTransaction.CreateVmOperation(provisioningserverid);
            // A true State maps to 200 and a false one to 400. Both send the result object as the
            // body, so a caller can read its message either way.
            return Request.CreateResponse(result.State ? HttpStatusCode.OK : HttpStatusCode.BadRequest, result);
        }

        [Route("disableusers")]
        [HttpPut]
        public HttpResponseMessage DisableUsers()
        {
            if (_userServicesTransaction == null)
            {
                return Request.CreateResponse(HttpStatusCode.InternalServerError);
            }

            // This call runs to completion before the response is built. A long run holds the
            // request open; a user it failed for answers 500 with the status.
            var result = _userServicesTransaction.DisableUsers();
            return Request.CreateResponse(result.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.InternalServerError, result);
        }

        [Route("advancedelete")]
        [HttpPut]
        public HttpResponseMessage AdvancedDelete()
        {
            if (_userServicesTransaction == null)
            {
                return Request.CreateResponse(HttpStatusCode.InternalServerError);
            }
            // This call runs to completion before the response is built; a user it failed for
            // answers 500 with the status.
            var result = _userServicesTransaction.AdvancedDelete();
            return Request.CreateResponse(result.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.InternalServerError, result);
        }

        /// <summary>
        /// Each of these four usage routes returns nothing from its job, so a 200 means only that
        /// the job finished without throwing.
        /// </summary>
        [Route("bandwidth-usage")]
        [HttpPut]
        public HttpResponseMessage CalculateBandwidthUsage()
        {
            if (_diskBandwidthServicesTransaction == null)
            {
                return Request.CreateResponse(HttpStatusCode.InternalServerError);
            }
            // Any exception from the calculation is not caught here and leaves the action, so no
            // 200 is written for that request.
            _diskBandwidthServicesTransaction.CalculateBandwidthUsage();
            return Request.CreateResponse(HttpStatusCode.OK);
        }

        [Route("bandwidth-over-usage")]
        [HttpPut]
        public HttpResponseMessage CalculateBandwidthOverUsage()
        {
            if (_diskBandwidthServicesTransaction == null)
            {
                return Request.CreateResponse(HttpStatusCode.InternalServerError);
            }
            // Same pattern as bandwidth-usage. The over-usage pass is a separate call, and nothing
            // here runs the usage pass before it.
            _diskBandwidthServicesTransaction.CalculateBandwidthOverUsage();
            return Request.CreateResponse(HttpStatusCode.OK);
        }

        [Route("disk-usage")]
        [HttpPut]
        public HttpResponseMessage CalculateDiskUsage()
        {
            if (_diskBandwidthServicesTransaction == null)
            {
                return Request.CreateResponse(HttpStatusCode.InternalServerError);
            }
            _diskBandwidthServicesTransaction.CalculateDiskUsage();
            return Request.CreateResponse(HttpStatusCode.OK);
        }

        [Route("disk-over-usage")]
        [HttpPut]
        public HttpResponseMessage CalculateDiskOverUsage()
        {
            if (_diskBandwidthServicesTransaction == null)
            {
                return Request.CreateResponse(HttpStatusCode.InternalServerError);
            }
            // The disk over-usage pass is likewise independent of disk-usage; each route triggers
            // one method only.
            _diskBandwidthServicesTransaction.CalculateDiskOverUsage();
            return Request.CreateResponse(HttpStatusCode.OK);
        }

        [Route("send-emails")]
        [HttpPut]
        public HttpResponseMessage SendEmails()
        {
            if (_emailServicesTransaction == null)
            {
                return Request.CreateResponse(HttpStatusCode.InternalServerError);
            }
            // The response reports only that the send call returned, not how many emails went out.
            _emailServicesTransaction.SendEmails();
            return Request.CreateResponse(HttpStatusCode.OK);
        }

        [Route("billing")]
        [HttpPut]
        public HttpResponseMessage BillingOperations()
        {
            if (_billingServicesTransaction == null)
            {
                return Request.CreateResponse(HttpStatusCode.InternalServerError);
            }

            // These five steps run in this fixed order within one request, with no try around
            // them. An exception from any step stops the steps after it, and the earlier ones are
            // not undone here.
            _billingServicesTransaction.GenerateInvoices();
            _billingServicesTransaction.DisableFreezeItems();
            _billingServicesTransaction.MarkOverDueInvoices();
            _billingServicesTransaction.ChargeOverDueInvoices();
            _billingServicesTransaction.AddCharges();
            // A 200 is reached only after all five billing steps have returned.
            return Request.CreateResponse(HttpStatusCode.OK);
        }

        [Route("serverinfo")]
        [HttpPut]
        public HttpResponseMessage SyncServerInfo()
        {
            if (_serverInfoTransaction == null)
            {
                return Request.CreateResponse(HttpStatusCode.InternalServerError);
            }

            // Nothing from this call is carried into the response, which has no body.
            _serverInfoTransaction.GetSystemInformation();
            return Request.CreateResponse(HttpStatusCode.OK);
        }

        [Route("hostmessages")]
        [HttpPut]
        public HttpResponseMessage HostMessages()
        {
            if (_hostMessagesServicesTransaction == null)
            {
                return Request.CreateResponse(HttpStatusCode.InternalServerError);
            }

            // As with serverinfo, the outcome of the fetch is not reported to the caller.
            _hostMessagesServicesTransaction.GetHostMessages();
            return Request.CreateResponse(HttpStatusCode.OK);
        }

        [Route("exchange-queued-op")]
        [HttpPut]
        public HttpResponseMessage ExchangeSync()
        {
            if (_mailboxServiceTransaction == null)
            {
                return Request.CreateResponse(HttpStatusCode.InternalServerError);
            }
            // Runs whatever the Exchange transaction treats as queued work; this route takes no
            // parameters.
            _mailboxServiceTransaction.ExchangeServiceTasks();
            return Request.CreateResponse(HttpStatusCode.OK);
        }

        [Route("exchange-sync-resources")]
        [HttpPut]
        public HttpResponseMessage ExchangeSyncOrganizationResources(bool logging = false,int orgId=0)
        {
            if (_mailboxServiceTransaction == null)
            {
                return Request.CreateResponse(HttpStatusCode.InternalServerError);
            }
            // ApiUserId comes from the base controller and is passed first, ahead of the two query
            // values, which go through unchanged.
            _mailboxServiceTransaction.SyncExchangeResources(ApiUserId, logging, orgId);
            return Request.CreateResponse(HttpStatusCode.OK);
        }

        [Route("office365-sync-resources")]
        [HttpPut]
        public HttpResponseMessage Office365SyncOrganizationResources(bool logging = false, int orgId = 0)
        {
            if (_o365ServiceTransaction == null)
            {
                return Request.CreateResponse(HttpStatusCode.InternalServerError);
            }
            _o365ServiceTransaction.SyncOffice365Resources(ApiUserId, logging, orgId);
            return Request.CreateResponse(HttpStatusCode.OK);
        }

        [Route("skype-sync-resources")]
        [HttpPut]
        public HttpResponseMessage SkypeSyncOrganizationResources(bool logging = false, int orgId = 0)
        {
            if (_skypeServiceTransaction == null)
            {
                return Request.CreateResponse(HttpStatusCode.InternalServerError);
            }
            _skypeServiceTransaction.SyncSkypeResources(ApiUserId, logging, orgId);
            return Request.CreateResponse(HttpStatusCode.OK);
        }

        [Route("sharepoint-sync-resources")]
        [HttpPut]
        public HttpResponseMessage SharepointSyncOrganizationResources(bool logging = false, int orgId = 0)
        {
            if (_sharePointServiceTransaction == null)
            {
                return Request.CreateResponse(HttpStatusCode.InternalServerError);
            }
            _sharePointServiceTransaction.SyncSharePointResources(ApiUserId, logging, orgId);
            return Request.CreateResponse(HttpStatusCode.OK);
        }

        [Route("mailboxes")]
        [HttpPut]
        public HttpResponseMessage SyncMailboxes()
        {
            if (_mailDomainsTransaction == null)
            {
                return Request.CreateResponse(HttpStatusCode.InternalServerError);
            }

            // Mailbox sync takes no input here, and its outcome is not reported back.
            _mailDomainsTransaction.SyncMailboxes();
            return Request.CreateResponse(HttpStatusCode.OK);
        }

        [Route("log-rotation")]
        [HttpPut]
        public HttpResponseMessage LogRotation()
        {
            if (_logRotationTransaction == null)
            {
                return Request.CreateResponse(HttpStatusCode.InternalServerError);
            }

            // All logs are rotated in this one call; the route has no way to select a subset.
            _logRotationTransaction.RotateAllLogs();
            return Request.CreateResponse(HttpStatusCode.OK);
        }

        [Route("database-backup")]
        [HttpPut]
        public HttpResponseMessage DatabaseBackup()
        {
            if (_databasesTransaction == null)
            {
                return Request.CreateResponse(HttpStatusCode.InternalServerError);
            }
            try
            {
                // Only HcNotFoundException is caught; any other exception from the backup leaves
                // the action uncaught.
                _databasesTransaction.BackupDatabase(ApiUserId);
            }
            catch (HcNotFoundException ex)
            {
                // The body here is the exception's message string. This differs from rbx-backup,
                // which answers its 404 with a StatusDto.
                return Request.CreateResponse(HttpStatusCode.NotFound, ex.Message);
            }
            return Request.CreateResponse(HttpStatusCode.OK);
        }

        [Route("database-restore")]
        [HttpPut]
        public HttpResponseMessage DatabaseRestore()
        {
            if (_databasesTransaction == null)
            {
                return Request.CreateResponse(HttpStatusCode.InternalServerError);
            }
            try
            {
                // Restore handles errors just like backup: a not-found exception becomes 404 with
                // its message, and everything else propagates.
                _databasesTransaction.RestoreDatabase(ApiUserId);
            }
            catch (HcNotFoundException ex)
            {
                return Request.CreateResponse(HttpStatusCode.NotFound, ex.Message);
            }
            return Request.CreateResponse(HttpStatusCode.OK);
        }

        /// <summary>
        /// The min(1) constraint means rbx-backup/0 or a negative id never matches this route, so
        /// ServerBackup only ever sees ids of 1 or more.
        /// </summary>
        [Route("rbx-backup/{serverId:int:min(1)}")]
        [HttpPut]
        public HttpResponseMessage ServerBackup(int serverId)
        {
            if (_rbxBackupTransaction == null)
            {
                return Request.CreateResponse(HttpStatusCode.InternalServerError);
            }
            // The server is loaded before the backup starts, so an unknown id gives a 404 without
            // any backup work being attempted.
            var server = _serversTransaction.GetServerDetails(serverId);
            if (server == null)
            {
                // The 404 body is a StatusDto carrying a message from the resource file, not a
                // plain string.
                return Request.CreateResponse(HttpStatusCode.NotFound, new Models.Shared.StatusDto { Message = Resources.ResourceStatusCodes.ServerByIdNotFound });
            }
            // The backup runs to its end before the response is built.
            return Request.CreateResponse(HttpStatusCode.OK, _rbxBackupTransaction.PerformServerBackup(AssignServerDetail(server)));
        }

        [Route("web-stats")]
        [HttpPut]
        public HttpResponseMessage UpdateWebStats()
        {
            if (_websiteTransaction == null)
            {
                return Request.CreateResponse(HttpStatusCode.InternalServerError);
            }

            // Web stats are updated for every site the transaction covers; the route takes no site
            // filter.
            _websiteTransaction.UpdateWebStats();
            return Request.CreateResponse(HttpStatusCode.OK);
        }

        [Route("office365-notifications")]
        [HttpPut]
        public HttpResponseMessage O365SendRenewalNotifications()
        {
            if (_o365ServiceTransaction == null)
            {
                return Request.CreateResponse(HttpStatusCode.InternalServerError);
            }

            // The notification setting is read and converted on every request. A null converts to
            // 0, while text that is not a whole number throws FormatException before the
            // notification job starts.
            _o365ServiceTransaction.SendSubscriptionRenewalNotifications(ApiUserId, Convert.ToInt32(Global.GetAppsetting(HcConfigurationConstants.O365SubscriptionRenewalNotification)));
            return Request.CreateResponse(HttpStatusCode.OK);
        }

        /// <summary>
        /// Returns the very instance it receives, so the backup gets the server DTO exactly as
        /// GetServerDetails loaded it.
        /// </summary>
        private ServerDto AssignServerDetail(ServerDto a)
        {
            return a;
        }
    }
}
