/*
 * Serves the admin pages and JSON endpoints for Exchange settings: public folder mailboxes,
 * mailbox databases and their user assignments, ActiveSync policies, Outlook Anywhere, and the
 * per-organization mailbox servers used for sync. Page actions return a view with either no model
 * or a starter one. List actions call a service client with a lambda that copies each back-end row
 * into a view model, then render a partial. Most write actions pass form fields and the logged-in
 * user's name to a service client and answer with JSON built from the first row returned. The two
 * service clients are the only state, and each controller instance builds its own.
 */
using BRARENEX.Common;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.ExchangeServer;
using BRARENEX.Web.Models.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// Read-only session state lets ASP.NET run several requests of one session at once without the
    /// session lock; actions here can read session values, but anything written to the session is
    /// not kept.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class ExgConfController : BaseController
    {
        /// <summary>
        /// Client for the configuration back end: public folder mailboxes, mailbox databases, the
        /// server list for GetExchangeServersJson, and organization sync.
        /// </summary>
        private readonly ExgConfServiceClient _exgConfServiceClient;
        /// <summary>
        /// Client for ActiveSync policies, Outlook Anywhere, enum name/value lists, and the server
        /// list used by EditSyncMailboxDatabase.
        /// </summary>
        private readonly ExchangeServerServiceClient _exchangeServerServiceClient;

        /// <summary>
        /// MVC's default factory builds a new controller for each request, so each request gets its
        /// own pair of clients.
        /// </summary>
        public ExgConfController()
        {
            _exgConfServiceClient = new ExgConfServiceClient();
            _exchangeServerServiceClient = new ExchangeServerServiceClient();
        }

        #region PfMailboxes

        /// <summary>
        /// Renders the page shell with no model; this action fetches no rows.
        /// </summary>
        [LayoutInjecter(Layouts.List)]
        public ActionResult PfMailboxesIndex()
        {

            return View();
        }

        /// <summary>
        /// A missing serverRoleId binds to 0 and is passed to the service unchanged. The lambda
        /// copies each back-end row field by field, and ToList hands the partial a finished list.
        /// </summary>
        public ActionResult ListPfMailboxes(int serverRoleId = 0)
        {
            var pfMailboxList = _exgConfServiceClient.GetPfMailboxesList(obj => new BRARENEX.Web.Models.Exchange.ExchangePfMailboxModel
            {
                Id = obj.Id,
                ServerRoleId = obj.ServerRoleId,
                MailboxServerID = obj.MailboxServerID,
                MailboxServerName = obj.MailboxServerName,
                GovernmentID = obj.GovernmentID,
                GovernmentName = obj.GovernmentName,
                DirectoryPathID = obj.DirectoryPathID,
                DirectoryPath = obj.DirectoryPath,
                IsActive = obj.IsActive,
                IsAssigned = obj.IsAssigned,
                OrganizationID = obj.OrganizationID,
                OrganizationName = obj.OrganizationName
            }, serverRoleId).ToList();
            // A partial view renders without a layout, so only the table fragment is returned.
            return PartialView("Exchange/PfMailboxes/_List", pfMailboxList);
        }

        [HttpGet]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddPfMailbox()
        {
            // Shows the empty form; the POST overload below takes the filled model.
            return View();
        }

        [HttpPost]
        public ActionResult AddPfMailbox(ExchangePfMailboxModel exgPfMailboxModel)
        {
            // The mailbox is named by the form and goes on the mailbox database it picked.
            var saveNewPfMailbox = _exgConfServiceClient.AddNewExchangePfMailbox(obj => new SharedModel
            {
                ID = obj.ID
            }, exgPfMailboxModel.PfMailboxName, exgPfMailboxModel.ServerRoleId, exgPfMailboxModel.MailboxDatabase, exgPfMailboxModel.UserID, loggedInUserName()).ToList().FirstOrDefault();
            // The service is expected to answer with at least one row, because FirstOrDefault
            // gives null when there is none and ID is read without a check. DenyGet makes MVC
            // refuse to serve this JSON to a GET request.
            return Json(saveNewPfMailbox.ID, JsonRequestBehavior.DenyGet);
        }

        [HttpPost]
        public JsonResult EditPfMailbox(UpdateExchangePfMailboxModel exgPfMailboxModel)
        {
            // Unlike AddPfMailbox, the edit sends the row ID and MailboxServerID rather than a
            // name and a mailbox database; the reply is the first returned row's ID.
            var editPfMailbox = _exgConfServiceClient.EditExchangePfMailbox(obj => new SharedModel
            {
                ID = obj.ID
            }, exgPfMailboxModel.ID, exgPfMailboxModel.ServerRoleId, exgPfMailboxModel.MailboxServerID, exgPfMailboxModel.UserID, loggedInUserName()).ToList().FirstOrDefault();
            return Json(editPfMailbox.ID, JsonRequestBehavior.DenyGet);
        }

        [HttpPost]
        public ActionResult DeletePfMailbox(ExchangePfMailboxModel exgPfMailboxModel)
        {
            // Convert.ToInt16 narrows the Id to 16 bits, so an Id of 40000 throws
            // OverflowException before reaching the service, while 1200 passes unchanged.
            var saveNewPfMailbox = _exgConfServiceClient.DeleteExchangePfMailbox(obj => new SharedModel
            {
                ID = obj.ID
            }, Convert.ToInt16(exgPfMailboxModel.Id), exgPfMailboxModel.ServerRoleId, loggedInUserName()).ToList().FirstOrDefault();
            return Json(saveNewPfMailbox.ID, JsonRequestBehavior.DenyGet);
        }

        [HttpGet]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AssignPfMailbox()
        {
            return View();
        }

        [HttpPost]
        public ActionResult UsersPfMailboxes(string userName, int serverRoleId)
        {
            // Lists the public folder mailboxes for one user name and server role. ServerRoleId is
            // not copied into these rows, so each row keeps the model's default for it.
            var pfMailboxList = _exgConfServiceClient.GetUsersPfMailboxesList(obj => new BRARENEX.Web.Models.Exchange.ExchangePfMailboxModel
            {
                Id = obj.Id,
                MailboxServerID = obj.MailboxServerID,
                MailboxServerName = obj.MailboxServerName,
                GovernmentID = obj.GovernmentID,
                GovernmentName = obj.GovernmentName,
                DirectoryPathID = obj.DirectoryPathID,
                DirectoryPath = obj.DirectoryPath,
                IsActive = obj.IsActive,
                IsAssigned = obj.IsAssigned,
                OrganizationID = obj.OrganizationID,
                OrganizationName = obj.OrganizationName
            }, userName, serverRoleId).ToList();
            // Uses the assignment fragment, not the plain list fragment that ListPfMailboxes
            // renders.
            return PartialView("Exchange/PfMailboxes/_AssignList", pfMailboxList);
        }

        [HttpPost]
        public ActionResult AssignPfMailbox(AssignExchangePfMailboxModel exgPfMailboxModel)
        {
            // Calls the same service method as AssignMailBoxDB2User but without its selected flag;
            // the mailbox database, user and role come straight from the form.
            var editPfMailbox = _exgConfServiceClient.AssignExchangePfMailbox(obj => new SharedModel
            {
                ID = obj.ID
            }, exgPfMailboxModel.MailboxDBId, exgPfMailboxModel.UserId, exgPfMailboxModel.ServerRoleId, loggedInUserName()).ToList().FirstOrDefault();
            return Json(editPfMailbox.ID, JsonRequestBehavior.DenyGet);
        }

        #endregion

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult ExgMailboxDbs()
        {
            return View();
        }

        public ActionResult ExgUsersMailboxDbs(string userName, int serverRoleId)
        {
            // The service returns all of the user's mailbox databases for the role, and only rows
            // with ServerTypeId 1 are kept. That filter runs in memory after the whole list
            // arrives, so rows of types 1, 2 and 1 give two rows.
            var mailboxDbAssignedList = _exgConfServiceClient.GetUserMailboxDatabases(obj => new ExgMailboxDatabaseModel
            {
                ID = obj.ID,
                UserId = obj.UserId,
                MailboxServerID = obj.MailboxServerID,
                MailboxServerName = obj.MailboxServerName,
                Name = obj.Name,
                PrimaryActiveUserCount = obj.PrimaryActiveUserCount,
                ServerTypeId = obj.ServerTypeId
            }, userName, serverRoleId).ToList().Where(i => i.ServerTypeId == 1).ToList();
            return PartialView("Exchange/ExgMailboxDbs/_List", mailboxDbAssignedList);
        }

        [HttpPost]
        public ActionResult AssignMailBoxDB2User(ExgMailboxDatabasesModel input)
        {
            // The flag is copied before the ID may change, and the copy is sent to the service
            // next to the ID.
            var selected = input.Selected;
            // A request with Selected false replaces the database ID with 0 before the call: for
            // database 7 and user 3, the service gets 0, 3, the role, the user name and false.
            if (!input.Selected)
            {
                input.mailboxDBId = 0;
            }
            var editPfMailbox = _exgConfServiceClient.AssignExchangePfMailbox(obj => new SharedModel
            {
                ID = obj.ID
            }, input.mailboxDBId, input.UserId, input.ServerRoleId, loggedInUserName(), selected).ToList().FirstOrDefault();
            return Json(editPfMailbox.ID, JsonRequestBehavior.DenyGet);
        }

        public JsonResult GetUserMailboxDatabases()
        {
            // Uses the overload that takes two numeric arguments, here 0 and 0.
            // GetUserMailboxDatabasesForSync differs in this call only by passing 0 and 1, and it
            // copies more fields per row.
            var userMailboxDbs = _exgConfServiceClient.GetUserMailboxDatabases(obj => new UserExchangeMailboxDB
            {
                UserId = obj.UserId,
                ExgMailboxServerId = obj.ExgMailboxServerId,
                ExgMailboxServerName = obj.ExgMailboxServerName,
                IsDBProvisioned = obj.IsDBProvisioned
            }, 0, 0).ToList();
            // This action has no HttpPost attribute, so AllowGet is needed; without it, MVC throws
            // when a GET request asks for JSON.
            return Json(userMailboxDbs, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetUserMailboxDatabasesForSync()
        {
            // Same lookup with 0 and 1 as the trailing arguments; each row also carries the sync
            // flags, email address, full name and Exchange IDs.
            var userMailboxDbs = _exgConfServiceClient.GetUserMailboxDatabases(obj => new UserExchangeMailboxDBForSync
            {
                UserId = obj.UserId,
                ExgMailboxServerId = obj.ExgMailboxServerId,
                ExgMailboxServerName = obj.ExgMailboxServerName,
                IsDBProvisioned = obj.IsDBProvisioned,
                IsMissingInPartner =obj.IsMissingInPartner,
                IsNotSynced = obj.IsNotSynced,
                EmailAddress =obj.EmailAddress,
                FullName = obj.FullName,
                MailboxDBId=obj.MailboxDBId,
                ExchangeId = obj.ExchangeId,
                AccountExchangeId = obj.AccountExchangeId

            }, 0, 1).ToList();
            return Json(userMailboxDbs, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// userId defaults to 0 when it is absent; both values go to the service unchanged.
        /// </summary>
        public JsonResult GetAllMailboxDatabases(int serverRoleId, int userId = 0)
        {
            List<ExgMailboxDatabaseModel> mailboxDbs = _exgConfServiceClient.GetAllMailboxDatabases(obj => new ExgMailboxDatabaseModel
            {
                ID = obj.ID,
                MailboxServerID = obj.MailboxServerID,
                MailboxServerName = obj.MailboxServerName,
                Name = obj.Name,
                PrimaryActiveUserCount = obj.PrimaryActiveUserCount,
                EdbFilePath = obj.EdbFilePath,
                LogFolderPath = obj.LogFolderPath,
                SelectedFilterName=obj.SelectedFilterName
                

            }, serverRoleId, userId).ToList();
           
            // Only ID and Name survive for the combobox, and the paths and filter name copied
            // above are dropped. For example, a database with ID 12 named DB01 becomes {ID: 12,
            // Name: "DB01"}.
            var items = mailboxDbs.Select(obj =>
               new AyncComboboxDataOptionModel { ID = obj.ID, Name = obj.Name }).ToList();
            return Json(items, JsonRequestBehavior.AllowGet);
        }

        #region MailStores

        [LayoutInjecter(Layouts.List)]
        public ActionResult MailStoresIndex()
        {

            return View();
        }

        public ActionResult ListAllMailStores(int serverRoleId = 0)
        {
            // Calls the same service method as GetAllMailboxDatabases but without a user ID. Each
            // row keeps its mailbox counts, paths, provisioning flag, and cold-standby and layered
            // server names for the table.
            List<ExgMailboxDatabaseModel> mailboxDbs = _exgConfServiceClient.GetAllMailboxDatabases(obj => new ExgMailboxDatabaseModel
            {
                ID = obj.ID,
                MailboxServerID = obj.MailboxServerID,
                MailboxServerName = obj.MailboxServerName,
                Name = obj.Name,
                MailBox = obj.MailBox,
                ActiveMailBox = obj.ActiveMailBox,
                IsExchangeDBProvisioned = obj.IsExchangeDBProvisioned,
                EdbFilePath = obj.EdbFilePath,
                LogFolderPath = obj.LogFolderPath,
                ColdStandbyMailboxServerID = obj.ColdStandbyMailboxServerID,
                ColdStandbyMailboxServerName = obj.ColdStandbyMailboxServerName,
                LayeredMailboxServerID = obj.LayeredMailboxServerID,
                LayeredMailboxServerName = obj.LayeredMailboxServerName
            },serverRoleId).ToList();
            return PartialView("Exchange/MailStores/_List", mailboxDbs);
        }

        [HttpGet]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddMailStore()
        {
            return View();
        }

        [HttpPost]
        public ActionResult AddMailStore(ExgAddMailboxDatabaseModel exgMailboxModel)
        {
            // ErrorDesc falls back to ErrorCode when the description is null. For ServerTypeId 1,
            // the argument after the log folder path is always 1, whatever ColdStandbyHost holds;
            // for any other type it is the form's ColdStandbyHost.
            var addNewMailboxModel = _exgConfServiceClient.AddNewExgMailBoxDB(obj => new SharedModel
            {
                ID = obj.ID, ErrorDesc = obj.ErrorDesc ?? obj.ErrorCode
            }, exgMailboxModel.ServerRoleId, exgMailboxModel.MailboxDatabaseName, exgMailboxModel.DatabasePath, exgMailboxModel.LogFolderPath, exgMailboxModel.ServerTypeId == 1 ? 1 : exgMailboxModel.ColdStandbyHost, exgMailboxModel.MailboxSever,exgMailboxModel.IsProvision, exgMailboxModel.Mount, loggedInUserName()).ToList().FirstOrDefault();
            // the database's number, or the reason it was not done
            return Json(addNewMailboxModel.ID > 0 ? (object)addNewMailboxModel.ID : addNewMailboxModel.ErrorDesc, JsonRequestBehavior.DenyGet);
        }

        [HttpPost]
        public JsonResult UpdateMailStore(ExgUpdateMailboxDatabaseModel exgMailboxModel)
        {
            // The ID is narrowed with Convert.ToInt16, so values above 32767 throw
            // OverflowException. After the log folder path, this call passes null and then
            // ColdStandbyHost, in the two slots where AddMailStore passes its computed host value
            // and MailboxSever.
            var editMailboxStore = _exgConfServiceClient.UpdateExgMailBoxDB(obj => new SharedModel
            {
                ID = obj.ID, ErrorDesc = obj.ErrorDesc ?? obj.ErrorCode
            },Convert.ToInt16(exgMailboxModel.ID), exgMailboxModel.ServerRoleId, exgMailboxModel.MailboxDatabaseName, exgMailboxModel.DatabasePath, exgMailboxModel.LogFolderPath, null, exgMailboxModel.ColdStandbyHost, exgMailboxModel.IsProvision, exgMailboxModel.Mount, loggedInUserName()).ToList().FirstOrDefault();
            // the database's number, or the reason it was not done
            return Json(editMailboxStore.ID > 0 ? (object)editMailboxStore.ID : editMailboxStore.ErrorDesc, JsonRequestBehavior.DenyGet);
        }

        [HttpPost]
        public ActionResult DeleteMailStore(ExgUpdateMailboxDatabaseModel exgMailboxModel)
        {
            // Deletes by the ID, narrowed to 16 bits, and the role; the same overflow rule as in
            // UpdateMailStore applies.
            var deleteMailboxStore = _exgConfServiceClient.DeleteExgMailBoxDB(obj => new SharedModel
            {
                ID = obj.ID, ErrorDesc = obj.ErrorDesc ?? obj.ErrorCode
            }, Convert.ToInt16(exgMailboxModel.ID), exgMailboxModel.ServerRoleId, loggedInUserName()).ToList().FirstOrDefault();
            // the database's number, or the reason it was not done
            return Json(deleteMailboxStore.ID > 0 ? (object)deleteMailboxStore.ID : deleteMailboxStore.ErrorDesc, JsonRequestBehavior.DenyGet);

        }

        #endregion

        #region ActiveSync

        [LayoutInjecter(Layouts.List)]
        public ActionResult ASyncPolicesIndex()
        {
            return View();
        }

        public ActionResult ListAllASyncPolices(int serverRoleId = 0)
        {
            // Policies come from the Exchange server client, not the configuration client, and
            // only the summary fields are copied for the table.
            var exchangeApp = _exchangeServerServiceClient.GetAllExchangeActiveSyncPolicy(obj => new ActiveSyncPolicyModel
            {
                IsDefaultPolicy = obj.IsDefaultPolicy,
                PasswordComplexity = obj.PasswordComplexity,
                PasswordExpires = obj.PasswordExpires,
                PasswordExpiresNever = obj.PasswordExpiresNever,
                PasswordHistory = obj.PasswordHistory,
                ServerName = obj.ServerName,
                PolicyName = obj.PolicyName
            }, serverRoleId).ToList();
            return PartialView("Exchange/ASyncPolices/_List", exchangeApp);
        }

        [HttpGet]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddASyncPolicy(int serverRoleId,string policyName = "")
        {
            // The same page serves both add and edit. A blank or whitespace-only policy name
            // leaves this empty model; any other name loads that policy's settings for the role.
            var model = new ActiveSyncPolicyModel();
            if (!policyName.IsNullOrWhiteSpace())
            {
                var getASyncPolicy = _exchangeServerServiceClient.GetActiveSyncPolicy(obj => new ActiveSyncPolicyModel
                {
                    IsDefaultPolicy = obj.IsDefaultPolicy,
                    AllowCameraSync = obj.AllowCameraSync,
                    AllowFileSync = obj.AllowFileSync,
                    PolicyName = obj.PolicyName,
                    AllowMobileOTAUpdate = obj.AllowMobileOTAUpdate,
                    AllowSimpleDevicePasswords = obj.AllowSimpleDevicePasswords,
                    AllowStorageCard = obj.AllowStorageCard,
                    AllowTextMessaging = obj.AllowTextMessaging,
                    AllowUnsignedApplications = obj.AllowUnsignedApplications,
                    AllowUnsignedInstallationPackages = obj.AllowUnsignedInstallationPackages,
                    AlphanumericDevicePasswordRequired = obj.AlphanumericDevicePasswordRequired,
                    AttachmentsEnabled = obj.AttachmentsEnabled,
                    DevicePasswordEnabled = obj.DevicePasswordEnabled,
                    DevicePasswordExpiration = obj.DevicePasswordExpiration,
                    DevicePasswordHistory = obj.DevicePasswordHistory,
                    MaxAttachmentSize = obj.MaxAttachmentSize,
                    MaxCalendarAgeFilter = obj.MaxCalendarAgeFilter,
                    MaxDevicePasswordFailedAttempts = obj.MaxDevicePasswordFailedAttempts,
                    MaxEmailAgeFilter = obj.MaxEmailAgeFilter,
                    MaxEmailBodyTruncationSize = obj.MaxEmailBodyTruncationSize,
                    MaxEmailHTMLBodyTruncationSize = obj.MaxEmailHTMLBodyTruncationSize,
                    MaxInactivityTimeDeviceLock = obj.MaxInactivityTimeDeviceLock,
                    MinDevicePasswordComplexCharacters = obj.MinDevicePasswordComplexCharacters,
                    MinDevicePasswordLength = obj.MinDevicePasswordLength,
                    PasswordRecoveryEnabled = obj.PasswordRecoveryEnabled,
                    RequireDeviceEncryption = obj.RequireDeviceEncryption,
                    RequireEncryptedSMIMEMessages = obj.RequireEncryptedSMIMEMessages,
                    RequireEncryptionSMIMEAlgorithm = obj.RequireEncryptionSMIMEAlgorithm,
                    RequireManualSyncWhenRoaming = obj.RequireManualSyncWhenRoaming,
                    RequireSignedSMIMEAlgorithm = obj.RequireSignedSMIMEAlgorithm,
                    RequireSignedSMIMEMessages = obj.RequireSignedSMIMEMessages,
                    RequireStorageCardEncryption = obj.RequireStorageCardEncryption,
                    UNCAccessEnabled = obj.UNCAccessEnabled,
                    WSSAccessEnabled = obj.WSSAccessEnabled,
                    AllowBluetooth = obj.AllowBluetooth,
                    AllowBrowser = obj.AllowBrowser,
                    AllowCamera = obj.AllowCamera,
                    AllowConsumerEmail = obj.AllowConsumerEmail,
                    AllowDesktopSync = obj.AllowDesktopSync,
                    AllowExternalDeviceManagement = obj.AllowExternalDeviceManagement,
                    AllowHTMLEmail = obj.AllowHTMLEmail,
                    AllowInternetSharing = obj.AllowInternetSharing,
                    AllowIrDA = obj.AllowIrDA,
                    AllowRemoteDesktop = obj.AllowRemoteDesktop,
                    AllowSMIMEEncryptionAlgorithmNegotiation = obj.AllowSMIMEEncryptionAlgorithmNegotiation,
                    AllowSMIMESoftCerts = obj.AllowSMIMESoftCerts,
                    AllowWiFi = obj.AllowWiFi,
                    ApprovedApplicationList = obj.ApprovedApplicationList,
                    UnapprovedInROMApplicationList = obj.UnapprovedInROMApplicationList
                    
                }, policyName, serverRoleId);
                // The loaded policy replaces the empty model entirely, so the view shows exactly
                // what the service returned.
                model = getASyncPolicy;
            }
            return View(model);
        }

        [HttpPost]
        public ActionResult AddASyncPolicy(ActiveSyncPolicyModel exgModel)
        {
            // Convert.ToBoolean turns a missing value into false; the result goes in its own slot,
            // just before RequireDeviceEncryption.
            var deviceEncryptionEnabled = Convert.ToBoolean(exgModel.DeviceEncryptionEnabled);
            // Both application lists travel as one comma-joined string, so "A,B" and "C" give
            // "A,B,C". A null half still leaves its comma: "A" and null give "A,".
            var applicationList = exgModel.ApprovedApplicationList + "," + exgModel.UnapprovedInROMApplicationList;
            // The arguments are positional and many, so a shifted argument would land in the wrong
            // setting without any error wherever neighboring types match. The literal true after
            // AllowUnsignedInstallationPackages is sent whatever the form holds, and IsUpdate is
            // passed last.
            var exchangeApp = _exchangeServerServiceClient.AddExchangeActiveSyncPolicy(obj => new SharedModel
            {
                ID = obj.ID, ErrorDesc = obj.ErrorDesc ?? obj.ErrorCode
            }, exgModel.PolicyName, exgModel.AllowCameraSync, exgModel.AllowFileSync, exgModel.AllowMobileOTAUpdate, exgModel.AllowSimpleDevicePasswords, exgModel.AllowStorageCard, exgModel.AllowTextMessaging, exgModel.AllowUnsignedApplications,
            exgModel.AllowUnsignedInstallationPackages, true, exgModel.AlphanumericDevicePasswordRequired, exgModel.AttachmentsEnabled, exgModel.DevicePasswordEnabled, exgModel.DevicePasswordExpiration, exgModel.DevicePasswordHistory, exgModel.IsDefaultPolicy, exgModel.MaxAttachmentSize, exgModel.MaxCalendarAgeFilter, exgModel.MaxDevicePasswordFailedAttempts,
            exgModel.MaxEmailAgeFilter, exgModel.MaxEmailBodyTruncationSize, exgModel.MaxEmailHTMLBodyTruncationSize, exgModel.MaxInactivityTimeDeviceLock, exgModel.MinDevicePasswordComplexCharacters, exgModel.MinDevicePasswordLength, exgModel.PasswordRecoveryEnabled, deviceEncryptionEnabled, exgModel.RequireDeviceEncryption, exgModel.RequireEncryptedSMIMEMessages,
            exgModel.RequireEncryptionSMIMEAlgorithm, exgModel.RequireManualSyncWhenRoaming, exgModel.RequireSignedSMIMEAlgorithm, exgModel.RequireSignedSMIMEMessages, exgModel.RequireStorageCardEncryption, exgModel.UNCAccessEnabled, exgModel.WSSAccessEnabled, exgModel.ServerType, exgModel.AllowBluetooth, exgModel.AllowBrowser, exgModel.AllowCamera, exgModel.AllowConsumerEmail,
            exgModel.AllowDesktopSync, exgModel.AllowExternalDeviceManagement, exgModel.AllowHTMLEmail, exgModel.AllowInternetSharing, exgModel.AllowIrDA, exgModel.AllowRemoteDesktop, exgModel.AllowSMIMEEncryptionAlgorithmNegotiation, exgModel.AllowSMIMESoftCerts,
            exgModel.AllowWiFi, exgModel.UniversalAccessMode, applicationList, loggedInUserName(), exgModel.IsUpdate).ToList().FirstOrDefault();
            // the policy's number, or the reason it was not saved
            return Json(exchangeApp.ID > 0 ? (object)exchangeApp.ID : exchangeApp.ErrorDesc, JsonRequestBehavior.DenyGet);
        }

        [HttpPost]
        public ActionResult DeleteASyncPolicy(DefaultActiveSyncPolicyModel exgModel)
        {
            // Deletes by policy name and server type; the reply is only the first returned row's
            // ID, with no error text.
            var deleteExchangeAppMailboxPolicy = _exchangeServerServiceClient.DeleteExchangeActiveSyncPolicy(obj => new SharedModel
            {
                ID = obj.ID
            }, exgModel.PolicyName, exgModel.ServerType, loggedInUserName()).ToList().FirstOrDefault();
            return Json(deleteExchangeAppMailboxPolicy.ID, JsonRequestBehavior.DenyGet);
        }

        [HttpPost]
        public ActionResult SetPolicAsDefault(DefaultActiveSyncPolicyModel exgModel)
        {
            // Marks the named policy as the default for the server type; the reply is the first
            // returned row's ID.
            var deleteExchangeAppMailboxPolicy = _exchangeServerServiceClient.SetAsDefaultSyncPolicy(obj => new SharedModel()
            {
                ID = obj.ID
            }, exgModel.PolicyName, exgModel.ServerType, loggedInUserName()).ToList().FirstOrDefault();
            return Json(deleteExchangeAppMailboxPolicy.ID,JsonRequestBehavior.DenyGet);
        }

        #endregion

        #region OutlookAnywhr

        [LayoutInjecter(Layouts.List)]
        public ActionResult OutlookAnywhrIndex()
        {

            return View();
        }

        public ActionResult ListOutlookAnywhr(int serverRoleId)
        {
            // serverRoleId has no default, so a request without it fails in binding the
            // non-nullable int before the body runs.
            var exchangeOutlookAnywhr = _exchangeServerServiceClient.GetAllOutlookAnyWhr(obj => new OutlookAnywhrModel
            {
                ClientAuthenticationMethod = obj.ClientAuthenticationMethod,
                ExternalClientAuthenticationMethod = obj.ExternalClientAuthenticationMethod,
                ExternalClientsRequireSsl = obj.ExternalClientsRequireSsl,
                ExternalHostname = obj.ExternalHostname,
                InternalClientAuthenticationMethod = obj.InternalClientAuthenticationMethod,
                InternalClientsRequireSsl = obj.InternalClientsRequireSsl,
                InternalHostname = obj.InternalHostname,
                IsEnabled = obj.IsEnabled,
                IISAuthenticationMethods = obj.IISAuthenticationMethods,
                ServerName = obj.ServerName,
                HostName = obj.HostName
            },serverRoleId).ToList();
            return PartialView("Exchange/OutlookAnywhr/_List", exchangeOutlookAnywhr);
        }

        [LayoutInjecter(Layouts.Detail)]
        [HttpGet]
        public ActionResult UpdateOutlookAnywhr(int serverRoleId, string casServer, string serverText, string ipAddress)
        {
            if (!string.IsNullOrEmpty(ipAddress))
            {
                casServer += "." + ipAddress;
            }
            // The view gets only identifiers here: the combined CAS name, the role, the display
            // name, and the IP kept separately. No current settings are loaded.
            var model = new OutlookAnywhrModel();
            model.CasServer = casServer;
            model.ServerType = serverRoleId;
            model.ServerName = serverText;
            model.AssignedIpAddress = ipAddress;
            return View(model);
        }

        [LayoutInjecter(Layouts.Detail)]
        [HttpGet]
        public ActionResult OutlookAnywhrDetail(int serverRoleId, string casServer, string serverDetails)
        {
           
            var model = new OutlookAnywhrModel();
            // serverDetails is expected as "<server>.<ip>", the server being casServer, whose name
            // may hold dots: "ex1.corp.example.10.0.0.5" gives server "ex1.corp.example" and IP
            // "10.0.0.5". With fewer than two tokens, the server name stays "-" and the IP stays empty.
            string[] tokens = serverDetails.Split('.');
            var serverName = "-";
            var assignedIPAddress = "";
            if (tokens.Length > 1)
            {
                serverName = serverDetails.StartsWith(casServer + ".") ? casServer : tokens[0];
                // Everything after the name and its dot is taken as the IP, so the IP can itself
                // hold dots.
                assignedIPAddress = serverDetails.Substring(serverName.Length + 1);
            }
            // A casServer of "-" skips the lookup, so the view gets an empty model and the parsed
            // name and IP go unused.
            if (casServer!="-")
            {
                var getOutlookAnywhr = _exchangeServerServiceClient.GetOutlookAnyWhr(obj => new OutlookAnywhrModel
                {
                    ClientAuthenticationMethod = obj.ClientAuthenticationMethod,
                    ExternalClientAuthenticationMethod = obj.ExternalClientAuthenticationMethod,
                    ExternalClientsRequireSsl = obj.ExternalClientsRequireSsl,
                    ExternalHostname = obj.ExternalHostname,
                    InternalClientAuthenticationMethod = obj.InternalClientAuthenticationMethod,
                    InternalClientsRequireSsl = obj.InternalClientsRequireSsl,
                    InternalHostname = obj.InternalHostname,
                    IsEnabled = obj.IsEnabled,
                    IISAuthenticationMethods = obj.IISAuthenticationMethods,
                    ServerName = obj.ServerName,
                    HostName = obj.HostName
                }, casServer, serverRoleId,serverName,assignedIPAddress);
                // The service result replaces the model, and the request values then overwrite its
                // identity fields, so ServerName shows the parsed name rather than the one
                // returned.
                model = getOutlookAnywhr;
                model.CasServer = casServer;
                model.ServerType = serverRoleId;
                model.ServerName = serverName;
                model.AssignedIpAddress = assignedIPAddress;
            }
            return View(model);
        }

        /// <summary>
        /// Shares its action name with the GET above; MVC picks this overload for POST requests.
        /// </summary>
        [HttpPost]
        public ActionResult UpdateOutlookAnywhr(OutlookAnywhrModel exgModel)
        {
            // Loads the name/value pairs of the authentication method enum from the back end, so
            // the form's method names can be turned into numbers.
            var methods = _exchangeServerServiceClient.GetEnumValueNameList(obj => new EnumValueNameModel()
            {
                EnumValue = obj.EnumValue,
                EnumName = obj.EnumName

            }, "ExgAuthenticationMethodEnum").ToList();
            // The internal method name must appear in that list, because FirstOrDefault gives null
            // for an unknown name and EnumValue is then read from null. Only the internal method
            // is converted and sent; ExternalClientAuthenticationMethod is not passed on.
            int AuthType = Convert.ToInt16(methods.Where(i => i.EnumName == exgModel.InternalClientAuthenticationMethod).FirstOrDefault().EnumValue);
            // Holds the sum of the values of every selected IIS method; when the list is null, it
            // stays 0.
            int IISAuthType = 0;
            if (exgModel.IISAuthenticationMethods !=null)
            {

                List<string> types = exgModel.IISAuthenticationMethods;
                foreach (var value in types)
                {
                    // The values are added, so names worth 2 and 4 give 6. This acts as a flag
                    // combination only when the values are distinct bits. A name listed twice is
                    // counted twice, so 4 and 4 give 8.
                    IISAuthType += Convert.ToInt16(methods.Where(e => e.EnumName == value).FirstOrDefault().EnumValue) ;
                }
            }
            // Convert.ToInt16 on the sum throws OverflowException above 32767. The server name and
            // IP sent are the ones the posted model carries.
            var exchangeHealthCheck = _exchangeServerServiceClient.UpdateOutlookAnyWhr(obj => new SharedModel
            {
                ID = obj.ID,
            }, exgModel.InternalClientsRequireSsl, exgModel.InternalHostname, exgModel.ExternalClientsRequireSsl, exgModel.ExternalHostname,
            AuthType, exgModel.ServerType, Convert.ToInt16(IISAuthType), loggedInUserName(), exgModel.ServerName, exgModel.AssignedIpAddress).ToList().FirstOrDefault();

            return Json(exchangeHealthCheck.ID,JsonRequestBehavior.DenyGet);
        }
        #endregion

        /// <summary>
        /// Builds a combobox option list: an empty one, or, when c is true, one holding a single
        /// placeholder with ID 0 named "-".
        /// </summary>
        private static List<AyncComboboxDataOptionModel> GetEmptyList(bool c = false)
        {
            var list = new List<AyncComboboxDataOptionModel>();
            if (c)
                list.Insert(0, new AyncComboboxDataOptionModel
                {
                    ID = 0,
                    Name = "-"
                });
            return list;
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult Index()
        {

            return View();
        }

        public JsonResult GetExchangeServersJson()
        {
            // Servers come from the configuration client with 0 as the role argument. Only rows
            // with ServerTypeId 1 are kept, filtered in memory after the full list arrives.
            var exchangeObj = _exgConfServiceClient.GetAllExchangeServers(obj => new ExchangeMailboxServerModel
            {
                ID = obj.ID,
                Name = obj.Name,
                ServerTypeId = obj.ServerTypeId,
                ParentServerId = obj.ParentServerId,
                AppParentServerId = obj.AppParentServerId,
                EnvironmentRole = obj.EnvironmentRole,
                IsMailboxServerOnly = obj.IsMailboxServerOnly
           }, 0).ToList().Where(i => i.ServerTypeId == 1).ToList();

            var items = exchangeObj.Select(r =>
                new AyncComboboxDataOptionModel { ID = r.ID, Name = r.Name }).ToList();
            // A placeholder with ID 0 and name "-" goes first, the same entry GetEmptyList(true)
            // builds; servers 4 and 9 give "-", then 4, then 9.
            items.Insert(0, new AyncComboboxDataOptionModel { ID = 0, Name = "-" });
            return Json(items, JsonRequestBehavior.AllowGet);
        }

        #region OUSYNC

        public PartialViewResult ListOrganizations(OrganizationSyncSearchModel orgSearch)
        {
            // A missing DD is sent as an empty string rather than null.
            if (orgSearch.DD == null) orgSearch.DD = "";

            // The full list is fetched for the user and then cut in memory to the page display
            // count for organizations: with 250 rows and a count of 50, the first 50 are shown.
            // The trailing 0, "base" and 1 are passed as they stand.
            var models = _exgConfServiceClient
                         .GetExgOrganizationsSyncList(obj => new ExgOrganizationModel
                         {
                             ID = obj.ID,
                             OrganizationName = obj.OrganizationName,
                             OUSuffix = obj.OUSuffix,
                             SubDomainName = obj.SubDomainName,
                             ADSyncInd = obj.ADSyncInd,
                             ResourceSyncInd = obj.ResourceSyncInd,
                             ADSuffix1 = obj.ADSuffix1,
                             ADSuffix2 = obj.ADSuffix2

                         }, loggedInUserName(), orgSearch.DD, 0, "base", 1).ToList().Take(GetPageDisplayCount(CommunicationDbContext.Organizations)).ToList();
            // The UI config for the same organizations table reaches the partial through ViewBag.
            ViewBag.UIConfig = GetListViewUIConfig(CommunicationDbContext.Organizations);
            return PartialView("Exchange/OUSync/_MailBoxDBZoneTable", models);
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult EditSyncMailboxDatabase(int organizationId, int serverRoleId)
        {
            // The server list comes from the Exchange server client for the given role, unlike
            // GetExchangeServersJson, which uses the configuration client with role 0.
            List<ExchangeMailboxServerModel> servers = _exchangeServerServiceClient.GetAllExchangeServers(obj => new ExchangeMailboxServerModel
            {
                ID = obj.ID,
                Name = obj.Name,
                ServerTypeId = obj.ServerTypeId,
                ParentServerId = obj.ParentServerId,
                EnvironmentRole = obj.EnvironmentRole,
                AppParentServerId = obj.AppParentServerId,
                IsMailboxServerOnly = obj.IsMailboxServerOnly
            }, serverRoleId).ToList();

            // The primary mailbox server choices keep only servers of type 1, with role "V1",
            // marked mailbox-only, and with no parent (0 or null); a server whose parent is 3 is
            // left out.
            var items = servers.Where(r =>
                    r.ServerTypeId == 1 && r.EnvironmentRole == "V1" && r.IsMailboxServerOnly == true && (r.ParentServerId == 0 || r.ParentServerId == null))
                    .Select(r => new AyncComboboxDataOptionModel { ID = r.ID, Name = r.Name }).ToList();

            // The DD and archive server lists come from the same helper and differ only in its
            // last argument, 1 and 0.
            var model = new ExgUpdateOrganizationSyncModel
            {
                PrimaryMailboxServers = items,
                DDMailboxServers = GetMailBoxServerDDList(serverRoleId, false, 1),
                ArchiveMailboxServers = GetMailBoxServerDDList(serverRoleId, false, 0)
            };
            // An ID of 0 or less gives a blank form holding only the option lists; a positive ID
            // loads that organization's current choices.
            if (organizationId > 0)
            {
                model.OrganizationId = organizationId;
                // Only the first returned row is used, and the lines below read from it without a
                // check, so the organization is expected to exist.
                var exchangeObj = _exgConfServiceClient.GetOrganizationSync(obj => new ExgOrganizationSyncModel
                {
                    ID = obj.ID,
                    SubDomainName = obj.SubDomainName,
                    OrganizationName = obj.OrganizationName,
                    DistinguishedName = obj.DistinguishedName,
                    PrimaryMailBoxDescription = obj.PrimaryMailBoxDescription,
                    PrimaryMailBoxServerId = obj.PrimaryMailBoxServerId,
                    PrimaryMailBoxServer = obj.PrimaryMailBoxServer,
                    PrimaryMailBoxDBRef = obj.PrimaryMailBoxDBRef,
                    PrimaryMailBoxDB = obj.PrimaryMailBoxDB,
                    ExchangeSyncStatusId = obj.ExchangeSyncStatusId,
                    ExchangeSyncStatusName = obj.ExchangeSyncStatusName,
                    ArchiveMailBoxDescription = obj.ArchiveMailBoxDescription,
                    ArchiveMailBoxServerId = obj.ArchiveMailBoxServerId,
                    ArchiveMailBoxServer = obj.ArchiveMailBoxServer,
                    ArchiveMailBoxDBRef = obj.ArchiveMailBoxDBRef,
                    ArchiveMailBoxDB = obj.ArchiveMailBoxDB,
                    DDMailBoxDescription = obj.DDMailBoxDescription,
                    DDMailBoxServerId = obj.DDMailBoxServerId,
                    DDMailBoxServer = obj.DDMailBoxServer,
                    DDMailBoxDBRef = obj.DDMailBoxDBRef,
                    DDMailBoxDB = obj.DDMailBoxDB

                }, organizationId, null).FirstOrDefault();
                model.OrganizationName = exchangeObj.OrganizationName;
                model.Subdomain = exchangeObj.SubDomainName;
                model.DistinguishedName = exchangeObj.DistinguishedName;
                model.PrimaryMailBoxDatabaseName = exchangeObj.PrimaryMailBoxDB;
                // The primary status is copied from the back end as it is, while the archive
                // status below is derived.
                model.PrimarySyncStatus = exchangeObj.ExchangeSyncStatusId;
                model.PrimaryMailBoxServer = exchangeObj.PrimaryMailBoxServerId;
                model.PrimaryMailBoxDescription = exchangeObj.PrimaryMailBoxDescription;
                model.PrimaryMailBoxDBRef = exchangeObj.PrimaryMailBoxDBRef;

                model.DDMailboxDatabaseRef = exchangeObj.DDMailBoxDBRef;
                model.DDMailBoxServerId = exchangeObj.DDMailBoxServerId;
                model.DDMailBoxDescription = exchangeObj.DDMailBoxDescription;
                model.DDMailBoxDatabase = exchangeObj.DDMailBoxDB;
                // The archive status is 1 when an archive server is set (ID above 0) and 2
                // otherwise: server 5 gives 1, and server 0 or none gives 2.
                model.ArchiveSyncStatus = exchangeObj.ArchiveMailBoxServerId > 0 ? 1 : 2;
                model.ArchiveDatabaseName = exchangeObj.ArchiveMailBoxDB;
                model.ArchiveMailBoxServer = exchangeObj.ArchiveMailBoxServerId;
                model.ArchiveMailBoxDescription = exchangeObj.ArchiveMailBoxDescription;
                model.ArchiveMailBoxDBRef = exchangeObj.ArchiveMailBoxDBRef;
            }
            return View(model);
        }

        [HttpPost]
        public ActionResult EditSyncMailboxDatabase(ExgUpdateOrganizationSyncModel inputModel)
        {
            // Sends the chosen server, description and database reference for each of primary, DD
            // and archive, then the user name and a literal "1"; the reply is the first returned
            // row's ID.
            var saveEditOrgSync = _exgConfServiceClient.UpdateOrganizationSync(obj => new SharedModel { ID = obj.ID },
                inputModel.OrganizationId,
                inputModel.PrimaryMailBoxServer,
                inputModel.DDMailBoxServerId,
                inputModel.ArchiveMailBoxServer,
                inputModel.PrimaryMailBoxDescription,
                inputModel.PrimaryMailBoxDBRef,
                inputModel.DDMailBoxDescription,
                inputModel.DDMailboxDatabaseRef,
                inputModel.ArchiveMailBoxDescription,
                inputModel.ArchiveMailBoxDBRef,
                loggedInUserName(), "1").ToList().FirstOrDefault();
            return Json(saveEditOrgSync.ID, JsonRequestBehavior.DenyGet);
        }

        /// <summary>
        /// Switches the organization's AD sync on or off at the back end; answers its status.
        /// </summary>
        [HttpPost]
        public JsonResult UpdateADSyncStatus(int organizationId, bool isADSync)
        {
            // The service result itself is serialized as the reply, and no user name is sent with
            // this write.
            return Json(_exgConfServiceClient.UpdateADSyncStatus(new ExgUpdateOrganizationSyncModel { OrganizationId = organizationId, IsADSync = isADSync }), JsonRequestBehavior.DenyGet);
        }

        /// <summary>
        /// Switches the organization's resource sync on or off at the back end; answers its status.
        /// </summary>
        [HttpPost]
        public JsonResult UpdateResourceSyncStatus(int organizationId, bool isResourceSync)
        {
            // Same shape as UpdateADSyncStatus, but it sets IsResourceSync instead of IsADSync.
            return Json(_exgConfServiceClient.UpdateResourceSyncStatus(new ExgUpdateOrganizationSyncModel { OrganizationId = organizationId, IsResourceSync = isResourceSync }), JsonRequestBehavior.DenyGet);
        }
        #endregion
    }
}
