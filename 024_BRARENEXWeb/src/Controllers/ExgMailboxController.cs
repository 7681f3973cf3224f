/*
 * Serves the pages and JSON endpoints that manage an organization's Exchange mailboxes: listing,
 * single and bulk creation, archives, litigation hold, protocol settings, email addresses,
 * delegation and sender lists. Each action collects data from service clients, either the three
 * kept in fields or fresh ones made inline, and hands a model to a view or a JSON result. POST
 * actions share one pattern: checks add ModelState errors, a valid model goes to a service call,
 * the numeric Status of its result chooses between redisplaying the form and redirecting, and
 * dropdown data is fetched again before any redisplay. Bulk creation runs in three requests: an
 * uploaded spreadsheet becomes delimited text, that text is parsed into rows for review, and the
 * reviewed rows are posted for creation. Right levels reach views through ViewBag, and the
 * application cache entry "ExchangeRecipientsModel" is written from more than one action.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using System.IO;
using BRARENEX.Web.Common.Constants;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Setting;
using BRARENEX.Web.Models.Office365;
using BRARENEX.Web.Models.Organizations;
namespace BRARENEX.Web.Controllers
{
     /// <summary>
     /// ASP.NET gives these actions read-only session access, so concurrent requests from one
     /// session do not queue behind each other for an exclusive session lock.
     /// </summary>
     [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class ExgMailboxController : BaseController
    {
        /// <summary>
        /// Mailbox service client used by most actions; many actions also create a fresh
        /// ExgMailboxServiceClient inline for a single call, so both forms reach the same service.
        /// </summary>
        private readonly ExgMailboxServiceClient _exgMailboxServiceClient;
        private readonly ExgMailDomainServiceClient _exgMailDomainServiceClient;
        /// <summary>
        /// Exchange server client used by ASyncSettings for the organization's permission status
        /// and the mailbox's POP, IMAP and ActiveSync protocol settings.
        /// </summary>
        private readonly ExchangeServerServiceClient _exchangeServerServiceClient;
       
        /// <summary>
        /// ASP.NET MVC creates a controller for each request by default, so these clients live for
        /// a single request and are not shared between users.
        /// </summary>
        public ExgMailboxController()
        {
            _exgMailboxServiceClient = new ExgMailboxServiceClient();
            _exgMailDomainServiceClient = new ExgMailDomainServiceClient();
            _exchangeServerServiceClient = new ExchangeServerServiceClient();
        }

         /// <summary>
         /// Dashboard for one mailbox: the base details come from GetExgMailbox, then the
         /// litigation hold flag and the ActiveSync flag are filled in from two separate service
         /// calls before the model is built.
         /// </summary>
         [LayoutInjecter(Layouts.Detail)]
         public ActionResult MailboxDashboard(int mailboxId)
         {
           var details = _exgMailboxServiceClient.GetExgMailbox(mailboxId).EntityModel;
           // When either lookup returns null the null-conditional operator yields null and the
           // flag falls back to false, so a mailbox with no stored hold or ActiveSync record shows
           // both switched off rather than failing.
           details.MailboxLitigationHoldEnabled = _exgMailboxServiceClient.GetUserMailboxLitigationHold(mailboxId)?.LitigationHoldEnabled ?? false;
           details.ActiveSync = _exgMailboxServiceClient.GetUserASyncSettings(mailboxId)?.IsActivated ?? false;
           return View(new ExchangeMailboxDashboardModel { MailboxId = mailboxId, MailboxDetails = details });
         }

         /// <summary>
         /// Entry page for an organization's mailboxes; ViewBag.OrganizationId tells the view which
         /// organization it shows, and the model carries the organization name and its tenant
         /// domains.
         /// </summary>
         [LayoutInjecter(Layouts.List)]
         public ActionResult Index(int organizationId)
         {
             ViewBag.OrganizationId = organizationId;
          
             // The organization's own id taken from the service result, not the organizationId
             // argument, keys the domain lookups; the same domain list is fetched twice, once as
             // is and once turned into name pairs whose display text is the domain name itself.
             var officeOrganizationModel = new officeOrganizationServiceClient().GetofficeOrganization(organizationId);
             var generalProperties = new UpdateUserMailboxGeneralPropertiesModel
             {
                 OrganizationName = officeOrganizationModel.OrgListTenantName,
                 OrganizationId = officeOrganizationModel.OrgListofficeOrganizationId,
                 Office365TenantDomains = new office365TenantDomainServiceClient().GetTenantDomainByOrganizationId(officeOrganizationModel.OrgListofficeOrganizationId),
                 Office365DomainAndDisplayNames = new office365TenantDomainServiceClient().GetTenantDomainByOrganizationId(officeOrganizationModel.OrgListofficeOrganizationId).Select(x => new Office365DomainAndDisplayNameModel
                 {
                     Office365DomainName = x.DomainName,
                     DisplayName = x.DomainName,
                     IsDefault = x.IsDefault
                 }).ToList(),
             };
             return View(generalProperties);
         }



         /// <summary>
         /// Renders the _listExgMboxs partial with the mailboxes the service returns for the posted
         /// search model.
         /// </summary>
         public PartialViewResult ListMailboxes(ExgMailboxSearchModel mailbox)
        {
            return PartialView("_listExgMboxs", _exgMailboxServiceClient.GetAllExgMailboxs(mailbox));
        }

        /// <summary>
        /// Builds the add-mailbox form; the ValidateRights attribute requires the
        /// ExgMailbox-AddExgMailbox right with PermissionActions.Alert. Besides the form model it
        /// stores a JSON copy of the organization's users, servers and languages in the application
        /// cache.
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        [ValidateRights("ExgMailbox-AddExgMailbox", PermissionActions.Alert)]
        public ActionResult AddMailbox(int organizationId)
        {
            var organization = new officeOrganizationServiceClient().GetofficeOrganization(organizationId);
            // Users carry their name, time zone and UPN, with the mailbox id in guid. Languages
            // are mapped onto a recipient-style model, so the LCID description travels in Name,
            // the LCID name in legacyExchangeDN, the culture name in PrimarySmtpAddress and the
            // LCID id, as text, in Guid.
            var recipientModel = new ExchangeRecipientsModel
            {
                Users = new BRARENEX.Web.Common.ServiceClients.ExgMailboxServiceClient().GetSGlobalUserAccount(organizationId).Select(x => new SGlobalUserAccountModel
                { 
                     DisplayName = x.UserName,
                     TimeZone = x.userTimeZone,
                     UserPrincipalName = x.UserUPN,
                     guid = x.UserMailboxId
                }).ToList(),
                sGlobalServers = new BRARENEX.Web.Common.ServiceClients.ExgMailboxServiceClient().GetSGlobalServers(organizationId).ToList(),
                Languages = new BRARENEX.Web.Common.ServiceClients.ExgMailboxServiceClient().GetAllSGlobalLanguages().Select(x => new SGlobalLanguageModel
                {
                    Name = x.LcidDescription,
                    legacyExchangeDN = x.LcidName,
                    PrimarySmtpAddress = x.CultureInfoName,
                    Guid = x.LcidId.ToString()
                }).ToList()
            };
            // HttpContext.Cache belongs to the whole application, not to a user or a session, so
            // each call replaces the one entry for every user; the POST writes the same key again
            // after a create that ends pending.
            HttpContext.Cache["ExchangeRecipientsModel"] = BRARENEX.Web.Services.JsonSerializer.SerializeToString<ExchangeRecipientsModel>(recipientModel);
            // Dropdown sources: Mailbox-role Exchange servers sorted by display name, the role
            // validator, organizational units, user accounts as a SelectList with UserMailboxId as
            // value and UserName as text, tenant domains, domain name pairs, and database cultures
            // with LcidId as value and LcidDescription as text.
            var mailbox = new ExgMailboxModel
            {
                OrganizationId = organizationId,
                OrganizationName = organization.OrgListTenantName,
                Office365OrganizationMSOLId = organization.OrgListMSOLOrganizationId,
                Office365TenantDomains = new office365TenantDomainServiceClient().GetTenantDomainByOrganizationId(organizationId),
                ExchangeServers = new exgServerServiceClient().GetExchangeServerReletedServerRolsByOrgId(organizationId, (int)ExchangeServers.Mailbox).OrderBy(x => x.DisplayName).ToList(),
                ExchangeServerRoles = new entityTypeServiceClient().GetExchangeServerRolesValidator(organizationId, (int)ExchangeServers.Mailbox),
                OrganizationunitPath = new exgOrgUnitServiceClient().GetUnits(organizationId).ToList(),
                SGlobalUserAccounts = new SelectList(new ExgMailboxServiceClient().GetSGlobalUserAccount(organizationId),"UserMailboxId", "UserName").ToList(),
                Office365DomainAndDisplayNames = new office365TenantDomainServiceClient().GetTenantDomainByOrganizationId(organizationId).Select(x => new Office365DomainAndDisplayNameModel
                {
                    Office365DomainName = x.DomainName,
                    DisplayName = x.DomainName,
                    IsDefault = x.IsDefault
                }).ToList(),
                DatabaseCultures = new SelectList(new ExgMailboxServiceClient().GetAllSGlobalLanguages(), "LcidId", "LcidDescription").ToList(),
                
            };
            return View(mailbox);
        }

        /// <summary>
        /// Validates and creates one mailbox. Office365OrganizationMSOLId must not be null, since
        /// Contains is called on it before anything else. The long block of checks runs only for a
        /// value without "guid" together with IsOffice365User false; a "guid" value with an Office
        /// 365 user gets the LicenseSKU error instead.
        /// </summary>
        [HttpPost]
        public ActionResult AddMailbox(ExgMailboxModel model)
        {

            // Contains is ordinal and case-sensitive, so only the lowercase text "guid" counts;
            // with IsOffice365User true this branch adds an error, so that combination never
            // reaches CreateMailbox.
            if ((model.Office365OrganizationMSOLId.Contains("guid")) && (model.IsOffice365User == true))
            {
               ModelState.AddModelError("LicenseSKU", "LicenseSKU is required");
            }
            
            // Only this combination runs the checks below; "guid" with IsOffice365User false, or
            // no "guid" with true, goes straight to the ModelState test with whatever binding
            // errors the model already has.
            if ((!model.Office365OrganizationMSOLId.Contains("guid")) && (model.IsOffice365User == false))
            {
                var Users =
                        (new BRARENEX.Web.Common.ServiceClients.ExgMailboxServiceClient().GetSGlobalUserAccount(
                            model.OrganizationId).Select(x => new SGlobalUserAccountModel
                            {
                                DisplayName = x.UserName,
                                TimeZone = x.userTimeZone,
                                UserPrincipalName = x.UserUPN,
                                guid = x.UserMailboxId
                            }).ToList());

                var sGlobalServers =
                    (new BRARENEX.Web.Common.ServiceClients.ExgMailboxServiceClient().GetSGlobalServers(
                        model.OrganizationId).ToList());

                var Languages =
                    (new BRARENEX.Web.Common.ServiceClients.ExgMailboxServiceClient().GetAllSGlobalLanguages().Select(
                        x => new SGlobalLanguageModel
                        {
                            Name = x.LcidDescription,
                            legacyExchangeDN = x.LcidName,
                            PrimarySmtpAddress = x.CultureInfoName,
                            Guid = x.LcidId.ToString()
                        }).ToList());


                ExchangeRecipientsModel RecipientModel = new ExchangeRecipientsModel();
                RecipientModel.Users = Users.ToList<SGlobalUserAccountModel>();
                RecipientModel.sGlobalServers = sGlobalServers.ToList<sGlobalServerModel>();
                RecipientModel.Languages = Languages.ToList<SGlobalLanguageModel>();

                // The "Mailbox/Archive Limit" record holds its values in sTenantLimitValue;
                // joining them with commas and splitting again leaves the first value at index 0,
                // e.g. values "50" and "10" give "50,10" and then 50. An empty list joins to ""
                // and a non-numeric first value, like "", makes Int32.Parse throw a
                // FormatException.
                SGlobalTenantLimitModel gglResult = new BRARENEX.Web.Common.ServiceClients.ExgMailboxServiceClient().GetSGlobalTenantLimit(model.OrganizationId, "Mailbox/Archive Limit");
                string oResult = string.Join(",", gglResult.sTenantLimitValue.ToArray());
                var limitValues = oResult.Split(',');
                int iMailboxLimit = Int32.Parse(limitValues[0]);

                // A false answer from IsCheckGblMailboxLimit, asked for the "AddMailbox" action
                // with id 0 and the parsed limit, adds a general error that quotes the limit, e.g.
                // "... for the Organization - 50".
                bool isMailBoxIdAllow = _exgMailboxServiceClient.IsCheckGblMailboxLimit(model.OrganizationId, "AddMailbox",0, iMailboxLimit);

                if (isMailBoxIdAllow == false)
                {
                    ModelState.AddModelError("General", "You have exceeded the mailbox limit set for the Organization - " + iMailboxLimit.ToString());

                }
                
                // These five strings name the entity, table, join column, checked field and
                // deleted-flag column passed to the generic existence checks; each block below
                // sets them again before its own call, so a block can be moved or removed without
                // affecting the others.
                string entityName = "sMailboxPlan";
                string FieldName = "Deleted";
                string field = "UserMailboxId";
                string table = "eExchangeMailbox";
                string join = "sMailboxPlanId";
                bool sResult1;

                // Plans 1 to 4 use the thresholds 1024, 2048, 5120 and 10240, which line up with
                // the 1, 2, 5 and 10 GB of their messages. A quota under the threshold is refused
                // only when AddValidationExistingEntityStatus returns true for the plan in this
                // organization; e.g. plan 2 with DataSize 1500 is under 2048, so the service is
                // asked and a true answer adds the 2 GB error.
                if ((model.MailboxPlanId==1) && (model.Quota.DataSize < 1024))
                {

                    sResult1 = _exgMailboxServiceClient.AddValidationExistingEntityStatus(entityName, table, join, model.MailboxPlanId, field, FieldName, model.OrganizationId);
                    if (sResult1 == true)
                    {
                        ModelState.AddModelError("General", "You cannot create Plan below 1 GB Mailboxes.");

                    }
                }

                entityName = "sMailboxPlan";
                FieldName = "Deleted";
                field = "UserMailboxId";
                table = "eExchangeMailbox";
                join = "sMailboxPlanId";

                if ((model.MailboxPlanId == 2) && (model.Quota.DataSize < 2048))
                {

                    sResult1 = _exgMailboxServiceClient.AddValidationExistingEntityStatus(entityName, table, join, model.MailboxPlanId, field, FieldName, model.OrganizationId);
                    if (sResult1 == true)
                    {
                        ModelState.AddModelError("General", "You cannot create Plan below 2 GB Mailboxes.");
                    }
                }

                entityName = "sMailboxPlan";
                FieldName = "Deleted";
                field = "UserMailboxId";
                table = "eExchangeMailbox";
                join = "sMailboxPlanId";

                if ((model.MailboxPlanId == 3) && (model.Quota.DataSize < 5120))
                {

                    sResult1 = _exgMailboxServiceClient.AddValidationExistingEntityStatus(entityName, table, join, model.MailboxPlanId, field, FieldName, model.OrganizationId);
                    if (sResult1 == true)
                    {
                        ModelState.AddModelError("General", "You cannot create Plan below 5 GB Mailboxes.");
                    }
                }

                entityName = "sMailboxPlan";
                FieldName = "Deleted";
                field = "UserMailboxId";
                table = "eExchangeMailbox";
                join = "sMailboxPlanId";

                if ((model.MailboxPlanId == 4) && (model.Quota.DataSize < 10240))
                {

                    sResult1 = _exgMailboxServiceClient.AddValidationExistingEntityStatus(entityName, table, join, model.MailboxPlanId, field, FieldName, model.OrganizationId);
                    if (sResult1 == true)
                    {
                        ModelState.AddModelError("General", "You cannot create Plan below 10 GB Mailboxes.");
                    }
                }

                entityName = "sMailboxPlan";
                FieldName = "Deleted";
                field = "UserMailboxId";
                table = "eExchangeMailbox";
                join = "sMailboxPlanId";

                // Plans 5 and 6 turn the test around: a quota above 1024 is the case sent to the
                // service, so 1024 itself passes without a call and 1025 is checked.
                if ((model.MailboxPlanId == 5) && (model.Quota.DataSize > 1024))
                {

                    sResult1 = _exgMailboxServiceClient.AddValidationExistingEntityStatus(entityName, table, join, model.MailboxPlanId, field, FieldName, model.OrganizationId);
                    if (sResult1 == true)
                    {
                        ModelState.AddModelError("General", "You cannot deploy above 1024 DataStorage Quota of 1KP1 Mailboxes.");

                    }
                }

                entityName = "sMailboxPlan";
                FieldName = "Deleted";
                field = "UserMailboxId";
                table = "eExchangeMailbox";
                join = "sMailboxPlanId";

                if ((model.MailboxPlanId == 6) && (model.Quota.DataSize > 1024))
                {

                    sResult1 = _exgMailboxServiceClient.AddValidationExistingEntityStatus(entityName, table, join, model.MailboxPlanId, field, FieldName, model.OrganizationId);
                    if (sResult1 == true)
                    {
                        ModelState.AddModelError("General", "You cannot deploy above 1024 DataStorage Quota of Basic Mailboxes.");

                    }
                }

                // The archive quota check switches entity to ExchangeMailbox, checks the IsArchive
                // field and joins on UserMailboxId.
                entityName = "ExchangeMailbox";
                FieldName = "Deleted";
                field = "IsArchive";
                table = "eExchangeMailbox";
                join = "UserMailboxId";

                // Only applies with the archive switched on; unlike the plan checks, the id passed
                // to the service is model.UserMailboxId rather than the plan id, and the limit is
                // a quota above 1024.
                if ((model.ArchiveStatus== true) && (model.Archivequota.DataSize> 1024))
                {

                    sResult1 = _exgMailboxServiceClient.AddValidationExistingEntityStatus(entityName, table, join, model.UserMailboxId, field, FieldName, model.OrganizationId);
                    if (sResult1 == true)
                    {
                        ModelState.AddModelError("General", "You cannot deploy above 1024 Archive Quota.");

                    }
                }



               entityName = "ExchangeMailbox";
                FieldName = "Deleted";
                field = "DomainAndDisplayName";
                table = "eExchangeMailbox";
                join = "UserMailboxId";

                int sResult;

                // A true result adds an error whose wording depends on the value: a blank display
                // name gives the required message, anything else the already-exists one. Here the
                // id argument before the out parameter is 0, while the re-check after a failed
                // create passes model.MailboxId.
                sResult1 = _exgMailboxServiceClient.AddValidationExistingEntity(entityName, table, join, model.DomainAndDisplayName, field, FieldName, model.OrganizationId, 0, out sResult);
            if (sResult1 == true)
                {
                    if (string.IsNullOrWhiteSpace(model.DomainAndDisplayName))
                        ModelState.AddModelError("General", "DomainAndDisplayName " + model.DomainAndDisplayName + " is  required");
                    else
                        ModelState.AddModelError("General", "DomainAndDisplayName " + model.DomainAndDisplayName + " already exists.");

                }

                // A 0 from ExchangeSingleStringValidator rejects the display name, with a message
                // that names English-only letters as refused and Hebrew characters as allowed; any
                // other value passes.
                var intResult3 = new BRARENEX.Web.Common.ServiceClients.ExgMailboxServiceClient().ExchangeSingleStringValidator(model.DomainAndDisplayName);
                if (intResult3 == 0)
                {
                    ModelState.AddModelError("General", "MailboxDisplayName can not be in English alphabets only, Hebrew Characters are allowed");
                }

                entityName = "ExchangeMailbox";
                FieldName = "Deleted";
                field = "ExchangeAlias";
                table = "eExchangeMailbox";
                join = "UserMailboxId";

                // The mail alias gets the same existence test on the ExchangeAlias field; the
                // message joins "Mail Alias" and the alias with no space between them.
                sResult1 = _exgMailboxServiceClient.AddValidationExistingEntity(entityName, table, join, model.ExchangeAlias, field, FieldName, model.OrganizationId, 0, out sResult);
                if (sResult1 == true)
                {
                    if (string.IsNullOrWhiteSpace(model.ExchangeAlias))
                        ModelState.AddModelError("General", "Mail Alias" + model.ExchangeAlias + " is  required");
                    else
                        ModelState.AddModelError("General", "Mail Alias" + model.ExchangeAlias + " already exists.");

                }

                entityName = "ExchangeMailbox";
                FieldName = "Deleted";
            
                // Archive name tests run only with the archive on and a non-blank name. Three
                // follow: AddValidation on the ArchiveName field, an exact case-sensitive
                // comparison with the display name, and AddValidationMailboxEntityExist on the
                // mailbox table's ArchiveName column.
                if ((!string.IsNullOrWhiteSpace(model.ArchiveName)) && (model.ArchiveStatus==true))
                {
                    var intResult = 0;
                    sResult1 = _exgMailboxServiceClient.AddValidation(entityName, "ArchiveName", model.ArchiveName, FieldName, model.OrganizationId, out intResult);
                    if (sResult1 == true)
                    {
                        if (string.IsNullOrWhiteSpace(model.ArchiveName))
                            ModelState.AddModelError("General", "Archive Name" + model.ArchiveName + " is  required");
                        else
                            ModelState.AddModelError("General", "Archive Name" + model.ArchiveName + " already exists.");
                    }

                    // A display name reused as the archive name is refused, e.g. "Sales" for both;
                    // "Sales" against "sales" passes this comparison.
                    if (model.DomainAndDisplayName == model.ArchiveName)
                    {
                        ModelState.AddModelError("General", "Mailbox DisplayName & Archive Name are same." + model.ArchiveName);
                    }

                    entityName = "ExchangeMailbox";
                    FieldName = "Deleted";
                    field = "ArchiveName";
                    table = "eExchangeMailbox";
                    join = "UserMailboxId";

                    if (_exgMailboxServiceClient.AddValidationMailboxEntityExist(entityName, table, join, model.ArchiveName, field, FieldName, model.OrganizationId))
                    {
                        if (string.IsNullOrWhiteSpace(model.ArchiveName))
                            ModelState.AddModelError("General", "Archive Name" + model.ArchiveName + " is  required");
                        else
                            ModelState.AddModelError("General", "Archive Name" + model.ArchiveName + " already exists.");
                    }



                }
            }

            // Only a model without errors reaches the service; any error above, from the
            // LicenseSKU test to the archive tests, skips creation and ends in the redisplay at
            // the bottom of the action.
            if (ModelState.IsValid)
            {
                // CreateMailbox receives the whole model plus the signed-in user's id and name,
                // and the Status of its result drives the switch below.
                var objResult = _exgMailboxServiceClient.CreateMailbox(model, WebSecurity.CurrentUserId,
                    WebSecurity.CurrentUserName);


                // When CheckWfEntityTaskStatusByOrg returns true for the organization with
                // argument 3, Status is set to 2 whatever CreateMailbox returned, so the user is
                // sent to the list with the service's status message.
                if (_exgMailboxServiceClient.CheckWfEntityTaskStatusByOrg(model.OrganizationId, 3))
                {
                    objResult.Status = 2; // Assed as Pending Background
                }
 
                // Status 0 and -2 stay on the form: 0 shows the service's ErrorMessage as an
                // information message when it has one, else the generic failure text, and -2 shows
                // the already-exists text. Status 2, 5 and any other value redirect to Index, with
                // TempData carrying the message across the redirect.
                switch (objResult.Status)
                {
                    case 0:
                        if (!string.IsNullOrWhiteSpace(objResult.ErrorMessage))
                        {
                            ViewBag.InformationMessage = objResult.ErrorMessage;
                        }
                        else
                        {
                            ViewBag.ErrorMessage = SiteKeys.OperationFailedMessage;
                        }
                        break;
                    case -2:
                        TempData["ErrorMessage"] = SiteKeys.AlreadyExistMessage;
                        ViewBag.ErrorMessage = SiteKeys.AlreadyExistMessage;
                        break;
                    case 2:
                        // A pending create rebuilds the cached recipients data before redirecting,
                        // keyed by the organization id from the service record rather than the
                        // posted one.
                        var organization = new officeOrganizationServiceClient().GetofficeOrganization(model.OrganizationId);
                        var recipientModel = new ExchangeRecipientsModel
                        {
                            Users = new BRARENEX.Web.Common.ServiceClients.ExgMailboxServiceClient().GetSGlobalUserAccount(organization.OrgListofficeOrganizationId).Select(x => new SGlobalUserAccountModel
                            {
                                DisplayName = x.UserName,
                                TimeZone = x.userTimeZone,
                                UserPrincipalName = x.UserUPN,
                                guid = x.UserMailboxId
                            }).ToList(),
                            sGlobalServers = new BRARENEX.Web.Common.ServiceClients.ExgMailboxServiceClient().GetSGlobalServers(organization.OrgListofficeOrganizationId).ToList(),
                            Languages = new BRARENEX.Web.Common.ServiceClients.ExgMailboxServiceClient().GetAllSGlobalLanguages().Select(x => new SGlobalLanguageModel
                            {
                                Name = x.LcidDescription,
                                legacyExchangeDN = x.LcidName,
                                PrimarySmtpAddress = x.CultureInfoName,
                                Guid = x.LcidId.ToString()
                            }).ToList()
                        };

                        // Same application-wide cache key as the GET, overwritten with the
                        // organization's current users, servers and languages.
                        HttpContext.Cache["ExchangeRecipientsModel"] = BRARENEX.Web.Services.JsonSerializer.SerializeToString<ExchangeRecipientsModel>(recipientModel);

                        TempData["InformationMessage"] = objResult.StatusMessage;
                        ViewBag.OrganizationId = model.OrganizationId;
                        return RedirectToAction("Index", new { organizationId = model.OrganizationId });
                    case 5:
                        TempData["InformationMessage"] = SiteKeys.AddedMessage;
                        ViewBag.OrganizationId = model.OrganizationId;
                        return RedirectToAction("Index", new { organizationId = model.OrganizationId });
                    default:
                        TempData["InformationMessage"] = SiteKeys.AddedMessage;
                        ViewBag.OrganizationId = model.OrganizationId;
                        return RedirectToAction("Index", new { organizationId = model.OrganizationId });
                }


 #region AddMailBox Additional Validaitons for exchange3

                // Reached only after status 0 or -2, since every other case returns: the checks
                // run again so their ModelState errors appear on the redisplayed form. This copy
                // runs without the "guid" and IsOffice365User condition of the first pass.
                SGlobalTenantLimitModel gglResult = new BRARENEX.Web.Common.ServiceClients.ExgMailboxServiceClient().GetSGlobalTenantLimit(model.OrganizationId,"Mailbox/Archive Limit");
                string oResult = string.Join(",",gglResult.sTenantLimitValue.ToArray());
                var limitValues = oResult.Split(',');
                int iMailboxLimit = Int32.Parse(limitValues[0]);

                bool isMailBoxIdAllow = _exgMailboxServiceClient.IsCheckGblMailboxLimit(model.OrganizationId, "AddMailbox",0, iMailboxLimit);
                 
                 if (isMailBoxIdAllow == false)
                 {
                     ModelState.AddModelError("General", "You have exceeded the mailbox limit set for the Organization - " + iMailboxLimit.ToString());
                     
                 }
                
                 string entityName = "sMailboxPlan";
                 string FieldName = "Deleted";
                 string field = "UserMailboxId";
                 string table = "eExchangeMailbox";
                 string join = "sMailboxPlanId";
                 bool sResult1;

                if ((model.MailboxPlanId==1) && (model.Quota.DataSize < 1024))
                 {

                    sResult1 = _exgMailboxServiceClient.AddValidationExistingEntityStatus(entityName, table, join, model.MailboxPlanId, field, FieldName, model.OrganizationId);
                    if (sResult1 == true)
                    {
                        ModelState.AddModelError("General", "You cannot create Plan below 1 GB Mailboxes.");

                    }
                 }

                 entityName = "sMailboxPlan";
                 FieldName = "Deleted";
                 field = "UserMailboxId";
                 table = "eExchangeMailbox";
                 join = "sMailboxPlanId";

                 if ((model.MailboxPlanId == 2) && (model.Quota.DataSize < 2048))
                 {
                   
                     sResult1 = _exgMailboxServiceClient.AddValidationExistingEntityStatus(entityName, table, join, model.MailboxPlanId, field, FieldName, model.OrganizationId);
                     if (sResult1 == true)
                     {
                         ModelState.AddModelError("General", "You cannot create Plan below 2 GB Mailboxes.");
                     }
                 }

                 entityName = "sMailboxPlan";
                 FieldName = "Deleted";
                 field = "UserMailboxId";
                 table = "eExchangeMailbox";
                 join = "sMailboxPlanId";

                 if ((model.MailboxPlanId == 3) && (model.Quota.DataSize < 5120))
                 {
                   
                     sResult1 = _exgMailboxServiceClient.AddValidationExistingEntityStatus(entityName, table, join, model.MailboxPlanId, field, FieldName, model.OrganizationId);
                     if (sResult1 == true)
                     {
                         ModelState.AddModelError("General", "You cannot create Plan below 5 GB Mailboxes.");
                     }
                 }

                 entityName = "sMailboxPlan";
                 FieldName = "Deleted";
                 field = "UserMailboxId";
                 table = "eExchangeMailbox";
                 join = "sMailboxPlanId";

                 if ((model.MailboxPlanId == 4) && (model.Quota.DataSize < 10240))
                 {
                    
                     sResult1 = _exgMailboxServiceClient.AddValidationExistingEntityStatus(entityName, table, join, model.MailboxPlanId, field, FieldName, model.OrganizationId);
                     if (sResult1 == true)
                     {
                         ModelState.AddModelError("General", "You cannot create Plan below 10 GB Mailboxes.");
                     }
                 }

                 entityName = "sMailboxPlan";
                 FieldName = "Deleted";
                 field = "UserMailboxId";
                 table = "eExchangeMailbox";
                 join = "sMailboxPlanId";

                 if ((model.MailboxPlanId == 5) && (model.Quota.DataSize > 1024))
                 {
                   
                     sResult1 = _exgMailboxServiceClient.AddValidationExistingEntityStatus(entityName, table, join, model.MailboxPlanId, field, FieldName, model.OrganizationId);
                     if (sResult1 == true)
                     {
                         ModelState.AddModelError("General", "You cannot deploy above 1024 DataStorage Quota of 1KP1 Mailboxes.");

                     }
                 }

                 entityName = "sMailboxPlan";
                 FieldName = "Deleted";
                 field = "UserMailboxId";
                 table = "eExchangeMailbox";
                 join = "sMailboxPlanId";

                 if ((model.MailboxPlanId == 6) && (model.Quota.DataSize > 1024))
                 {
                     
                     sResult1 = _exgMailboxServiceClient.AddValidationExistingEntityStatus(entityName, table, join, model.MailboxPlanId, field, FieldName, model.OrganizationId);
                     if (sResult1 == true)
                     {
                         ModelState.AddModelError("General", "You cannot deploy above 1024 DataStorage Quota of Basic Mailboxes.");

                     }
                 }

                 entityName = "ExchangeMailbox";
                 FieldName = "Deleted";
                 field="IsArchive";
                 table = "eExchangeMailbox";
                 join = "UserMailboxId";
  
                 if ((model.ArchiveStatus== true) && (model.Archivequota.DataSize> 1024))
                 {
                   
                     sResult1 = _exgMailboxServiceClient.AddValidationExistingEntityStatus(entityName, table, join, model.UserMailboxId, field, FieldName, model.OrganizationId);
                     if (sResult1 == true)
                     {
                         ModelState.AddModelError("General", "You cannot deploy above 1024 Archive Quota.");

                     }
                 }



                int sResult = 0;
                entityName = "ExchangeMailbox";
                FieldName = "Deleted";
                field = "DomainAndDisplayName";
                table = "eExchangeMailbox";
                join = "UserMailboxId";

                // This pass gives the display name check model.MailboxId and the alias check below
                // model.UserMailboxId as the id argument, where the first pass gave 0 to both.
                sResult1 = _exgMailboxServiceClient.AddValidationExistingEntity(entityName, table, join, model.DomainAndDisplayName, field, FieldName, model.OrganizationId, model.MailboxId, out sResult);
                if (sResult1 == true)
                {
                    if (string.IsNullOrWhiteSpace(model.DomainAndDisplayName))
                        ModelState.AddModelError("General", "DomainAndDisplayName " + model.DomainAndDisplayName + " is  required");
                    else
                        ModelState.AddModelError("General", "DomainAndDisplayName " + model.DomainAndDisplayName + " already exists.");

                }

                var intResult3 = new BRARENEX.Web.Common.ServiceClients.ExgMailboxServiceClient().ExchangeSingleStringValidator(model.DomainAndDisplayName);
                if (intResult3 == 0)
                {
                    ModelState.AddModelError("General", "MailboxDisplayName can not be in English alphabets only, Hebrew Characters are allowed");
                }

               sResult = 0;
                entityName = "ExchangeMailbox";
                FieldName = "Deleted";
                field = "ExchangeAlias";
                table = "eExchangeMailbox";
                join = "UserMailboxId";

                sResult1 = _exgMailboxServiceClient.AddValidationExistingEntity(entityName, table, join, model.ExchangeAlias, field, FieldName, model.OrganizationId, model.UserMailboxId, out sResult);
                if (sResult1 == true)
                {
                    if (string.IsNullOrWhiteSpace(model.ExchangeAlias))
                        ModelState.AddModelError("General", "Mail Alias" + model.ExchangeAlias + " is  required");
                    else
                        ModelState.AddModelError("General", "Mail Alias" + model.ExchangeAlias + " already exists.");

                }

                entityName = "ExchangeMailbox";
                FieldName = "Deleted";
            
                if ((!string.IsNullOrWhiteSpace(model.ArchiveName)) && (model.ArchiveStatus==true))
                {
                    var intResult = 0;
                    // As in the first pass, the archive checks need the archive switched on and a
                    // non-blank name.
                    sResult1 = _exgMailboxServiceClient.AddValidation(entityName, "ArchiveName", model.ArchiveName, FieldName, model.OrganizationId, out intResult);
                    if (sResult1 == true)
                    {
                        if (string.IsNullOrWhiteSpace(model.ArchiveName))
                            ModelState.AddModelError("General", "Archive Name" + model.ArchiveName + " is  required");
                        else
                            ModelState.AddModelError("General", "Archive Name" + model.ArchiveName + " already exists.");
                    }

                    if (model.DomainAndDisplayName == model.ArchiveName)
                    {
                        ModelState.AddModelError("General", "Mailbox DisplayName & Archive Name are same." + model.ArchiveName);
                    }

                    entityName = "ExchangeMailbox";
                    FieldName = "Deleted";
                    field = "ArchiveName";
                    table = "eExchangeMailbox";
                    join = "UserMailboxId";

                    if (_exgMailboxServiceClient.AddValidationMailboxEntityExist(entityName, table, join, model.ArchiveName, field, FieldName, model.OrganizationId))
                    {
                        if (string.IsNullOrWhiteSpace(model.ArchiveName))
                            ModelState.AddModelError("General", "Archive Name" + model.ArchiveName + " is  required");
                        else
                            ModelState.AddModelError("General", "Archive Name" + model.ArchiveName + " already exists.");
                    }
      


                }


                #endregion
            }
            
            
            // Redisplay, reached on any ModelState error or after status 0 or -2: the dropdown
            // data is fetched again because only posted field values come back with the form.
            ViewBag.OrganizationId = model.OrganizationId;
            var orgModel = new officeOrganizationServiceClient().GetofficeOrganization(model.OrganizationId);

            // User accounts come back with only DisplayName set, unlike the GET, which offers them
            // as a SelectList of id and name.
            model.SGlobalUserAccounts = new ExgMailboxServiceClient().GetSGlobalUserAccount(model.OrganizationId)
                                            .Select(x => new SGlobalUserAccountModel { DisplayName = x.UserName })
                                            .ToList();

            model.Office365TenantDomains =
                new office365TenantDomainServiceClient().GetTenantDomainByOrganizationId(model.OrganizationId);

            // The first tenant domain becomes the UPN suffix; with no domains FirstOrDefault
            // returns null and the null-conditional operator leaves UserPrincipalName null.
            model.UserPrincipalName = model.Office365TenantDomains.FirstOrDefault()?.DomainName;
            model.DomainAndDisplayName = model.DomainAndDisplayName;
            model.OrganizationunitPath = new exgOrgUnitServiceClient().GetUnits(model.OrganizationId).ToList();
            model.DatabaseCultures = new SelectList(new ExgMailboxServiceClient().GetAllSGlobalLanguages(), "LcidId",
                "LcidDescription").ToList();

            // Servers are looked up with the organization's own id from the service record,
            // keeping the Mailbox role and the display-name order of the GET.
            model.ExchangeServers = new exgServerServiceClient()
                    .GetExchangeServerReletedServerRolsByOrgId(orgModel.OrgListofficeOrganizationId, (int)ExchangeServers.Mailbox).OrderBy(x => x.DisplayName).ToList();
            // Set to "0", so the redisplayed form no longer holds "guid"; on the next post the
            // LicenseSKU error cannot fire and the checks run again whenever IsOffice365User is
            // false.
            model.Office365OrganizationMSOLId = "0";
            model.OrganizationId = model.OrganizationId;

            return View(model);
        }



         /// <summary>
         /// Sets right levels for the recipients browse view. TypeRight is 3 when the mailbox has
         /// plan rights and the user holds Org.AddMailboxPlan, 2 with plan rights but not that
         /// role, and 1 without plan rights. DataRight turns false for users with
         /// Organization.SelfRead; when flag is true, such users at levels 2 and 1 get the _denied
         /// view instead.
         /// </summary>
         [LayoutInjecter(Layouts.Browse)]
        public ActionResult GetSUserMailboxRecipients(int mailboxId, string formId = "", bool flag = false, int organizationId = 0)
        {

            ViewBag.MailboxId = mailboxId;
            ViewBag.FormId = formId;
            // ViewData keys are matched ignoring case, so this value is the one
            // ViewBag.OrganizationId returns below when the user's custom roles are looked up.
            ViewBag.organizationId = organizationId;

            // The mailbox's identity of the DisplayName kind, fetched through a fresh client and
            // handed to the view.
            ViewBag.GetMailboxIdentity =
                 new ExgMailboxServiceClient().GetMailboxIdentity((int)MailboxNameEntites.DisplayName, mailboxId);

            ViewBag.DataRight = true;

            // GetSGlobalMailboxPlanRights is called again in the else-if, so it runs twice
            // whenever the first answer is not true; if neither comparison holds, TypeRight stays
            // unset.
            if ((new ExgMailboxServiceClient().GetSGlobalMailboxPlanRights(mailboxId) == true))
            {
                if ((WebSecurity.GetCustomRoles(ViewBag.OrganizationId).Contains("Org.AddMailboxPlan")))
                {
                    // At level 3 flag makes no difference: a SelfRead user only loses DataRight
                    // and still sees the page.
                    ViewBag.TypeRight = 3;
                    if ((WebSecurity.GetCustomRoles(ViewBag.OrganizationId).Contains("Organization.SelfRead")))
                    {
                        ViewBag.DataRight = false;
                    }
                }
                else
                {
                    ViewBag.TypeRight = 2;
                    // With flag false a SelfRead user only loses DataRight; with flag true the
                    // same user is turned away.
                    if (flag == false)
                    {
                        if ((WebSecurity.GetCustomRoles(ViewBag.OrganizationId).Contains("Organization.SelfRead")))
                        {
                            ViewBag.DataRight = false;
                        }
                    }
                    else
                    {
                        if ((WebSecurity.GetCustomRoles(ViewBag.OrganizationId).Contains("Organization.SelfRead")))
                        {
                            ViewBag.DataRight = false;
                            TempData["ErrorMessage"] =
                                Resources.SharedResource.ResourceManager.GetString("NodataAccessRightsMesage");
                            // The denied view reads its text from TempData under ErrorMessage, set
                            // just above from the shared resource NodataAccessRightsMesage.
                            return View("_denied");

                        }
                    }
                }
            }
            else if ((new ExgMailboxServiceClient().GetSGlobalMailboxPlanRights(mailboxId) == false))
            {
                ViewBag.TypeRight = 1;
                if (flag == false)
                {
                    if ((WebSecurity.GetCustomRoles(ViewBag.OrganizationId).Contains("Organization.SelfRead")))
                    {
                        ViewBag.DataRight = false;
                    }
                }
                else
                {
                    if ((WebSecurity.GetCustomRoles(ViewBag.OrganizationId).Contains("Organization.SelfRead")))
                    {
                        ViewBag.DataRight = false;
                        TempData["ErrorMessage"] =
                            Resources.SharedResource.ResourceManager.GetString("NodataAccessRightsMesage");
                        return View("_denied");

                    }
                }

            }

            // The browse view gets an empty mailbox model with CheckAction off; no recipient data
            // is loaded here.
            ExgMailboxModel exgmailbox = new ExgMailboxModel();
            exgmailbox.CheckAction = false;
            return View(exgmailbox);
        } 

        
        [LayoutInjecter(Layouts.List)]
        public ActionResult ListMbxUsers(UserMailboxRecipientsModel userMailboxRecipientsModel)
        {
            // Renders the _ListMbxUsers view with no model.
            return View("_ListMbxUsers");
        }

        /// <summary>
        /// Uses the same plan-right levels as GetSUserMailboxRecipients, 3, 2 or 1, but DataRight
        /// stays true and nobody is denied; the view gets an empty plan management model with
        /// CheckAction off.
        /// </summary>
        [LayoutInjecter(Layouts.Browse)]
        public ActionResult GetUserMailboxRecipient(int mailboxId)
        {
            ViewBag.MailboxId = mailboxId;
            ViewBag.DataRight = true;

            if ((new ExgMailboxServiceClient().GetSGlobalMailboxPlanRights(mailboxId) == true))
            {
                if ((WebSecurity.GetCustomRoles(ViewBag.OrganizationId).Contains("Org.AddMailboxPlan")))
                {
                    ViewBag.TypeRight = 3;
                }
                else
                {
                    ViewBag.TypeRight = 2;
                }
            }

            else if ((new ExgMailboxServiceClient().GetSGlobalMailboxPlanRights(mailboxId) == false))
            {
                ViewBag.TypeRight = 1;
            }

                SUserMailboxPlanManagementModel exgmailbox = new SUserMailboxPlanManagementModel();
            exgmailbox.CheckAction = false;
            return View(exgmailbox);
        } 


      
        [LayoutInjecter(Layouts.List)]
        public ActionResult ListMbxUser(UserMailboxRecipientsModel userMailboxRecipientsModel)
        {
            // Renders the _ListMbxUser view with no model.
            return View("_ListMbxUser");
        }

        /* this method is used for Getting ExgMailbox Types*/
        public JsonResult GetExgMailboxTypes()
        {

            // The types of the ExgMailboxType entity kind as a SelectList with TypeId as value and
            // DisplayName as text, returned even to GET requests.
            return new JsonResult()
            {
                Data = new SelectList(new entityTypeServiceClient().GetTypes((int)EntityTypes.ExgMailboxType),
                    "TypeId", "DisplayName"),
                JsonRequestBehavior = JsonRequestBehavior.AllowGet
            };
        }
        

        /// <summary>
        /// Builds the ActiveSync dialog. A fixed organization id is written into the model instead
        /// of one from the request, and orgname only labels it. Server role 2 loads the permission
        /// status and the client access, POP, IMAP and ActiveSync settings; for other roles only
        /// the ActiveSync settings are loaded after the block.
        /// </summary>
        [LayoutInjecter(Layouts.Dialog)] 
        public ActionResult ASyncSettings(int mailboxid, string displayname, int serverroleid, string orgname)
        {
            ExgMailboxSettingModel model = new ExgMailboxSettingModel();
            model.OrganizationName = orgname;
            model.OrganizationId = 297;
            model.MailboxId = (mailboxid);
            var principalName = _exgMailboxServiceClient
                .GetUserPrinciPalNameByMailboxId(model.MailboxId);
            // The user name and tenant domain are worked out from the mailbox's principal name
            // within the fixed organization.
            model.UserNameAndTenentDomain = new ExgMailboxServiceClient().GetUserNameAndDomain(principalName, model.OrganizationId);
            model.ServerRoleId = (serverroleid);
     
            if (model.ServerRoleId == 2)
            {
                // A null status gives IsPermission false plus the refresh message for Exchange
                // Online; false gives IsPermission false with no message; true gives IsPermission
                // true.
                model.ExPermissionStatus = _exchangeServerServiceClient.GetExPermissionStatusByOrgId(model.OrganizationId);
                if (model.ExPermissionStatus == null)
                {
         
                    model.IsPermission = false;
                    model.ServerTypeMessage = Resources.SharedResource.RefreshMessageForExchangeOnlie;
                }
                else if (model.ExPermissionStatus == false)
                {
                    model.IsPermission = false;
                }
                else
                {
                    model.IsPermission = true;
                }
                model.ClientAccessOptions = new ExgMailboxServiceClient().GetExgMailboxClientAccessOptions(model.MailboxId);
                // GetExgMailboxClientAccessOptions must return an object, since the organization
                // id and the POP and IMAP settings are written into it right after.
                model.ClientAccessOptions.OrganizationId = model.OrganizationId;
                model.ClientAccessOptions.PopUseProtocolSettings = _exchangeServerServiceClient.GetMailBoxPopUseProtocolSettings(model.MailboxId);
                model.ClientAccessOptions.IMAPUseProtocolSettings = _exchangeServerServiceClient.GetMailBoxIMAPUseProtocolSettings(model.MailboxId);
                model.ActiveSyncSettings = _exchangeServerServiceClient.GetExgMailboxActiveSyncProtocolSettings(model.MailboxId);
            }
            // the mailbox's ActiveSync state as its Exchange server holds it, whatever the server
            model.ActiveSyncSettings = model.ActiveSyncSettings ?? _exchangeServerServiceClient.GetExgMailboxActiveSyncProtocolSettings(model.MailboxId);


            // The dialog is rendered from the _managePartials folder, not from the action's own
            // view name.
            return View("_managePartials/_ASyncSettings",model);
        }
        /// <summary>
        /// Saves every protocol setting of a mailbox and answers in JSON. Requires an antiforgery
        /// token and the ExgMailbox-AddExgMailbox right. StatusMessage fills both
        /// InformationMessage and ErrorMessage, so those two fields always carry the same text and
        /// Status is what tells success from failure.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [ValidateRights("ExgMailbox-AddExgMailbox", PermissionActions.Alert)]
        public JsonResult SetASyncSettings(ExgMailboxASyncModel mbxModel)
        {
            // A missing organizationId falls back to the same fixed number ASyncSettings writes
            // into its model.
            if (mbxModel.organizationId == null)
            {
                mbxModel.organizationId = 297;
            }

           


            var objResult = _exgMailboxServiceClient.UpdateMailAllProtocolsSettings(mbxModel, WebSecurity.CurrentUserId,
                    WebSecurity.CurrentUserName);
            return new JsonResult()
            {
                Data = new
                {
                    Status = objResult.Status,
                    InformationMessage = objResult.StatusMessage,
                    ErrorMessage = objResult.StatusMessage

                },
                JsonRequestBehavior = JsonRequestBehavior.AllowGet

            };


        }


        /*For getting mailbox status like mailbox and archive size*/

        public JsonResult GetMailboxStatistics(int mailboxId)
        {
            // Only the fields listed here go out; the JSON property names are the anonymous type's
            // member names, so renaming one here renames it for every client of this endpoint.
            var mbxModel = new ExgMailboxServiceClient().GetDashboardData(mailboxId);
            var r = new
            {
                RecentRemovedItemsQuotaUsed = mbxModel.RecentRemovedItemsQuotaUsed,
                ItemCount = mbxModel.ItemCount,
                RecentRemovedItemsCount = mbxModel.RecentRemovedItemsCount,
                MailboxSize = mbxModel.MailboxSize,
              
                ArchiveDisplayName = mbxModel.ArchiveDisplayName,
                ArchiveGuID = mbxModel.ArchiveGuID,
                Archiveitemcount = mbxModel.Archiveitemcount,
                ArchiveTotalItemSize = mbxModel.ArchiveTotalItemSize,
                MailboxSizePercentage = mbxModel.MailboxSizePercentage,
                EnableArchiveStatus = mbxModel.EnableArchiveStatus,
                LastLoginTime=mbxModel.LastLoginTime,
                LastLogOffTime = mbxModel.LastLogOffTime,
                AccountDisabled = mbxModel.AccountDisabled,
                Archivequota=mbxModel.Archivequota,
                QuotaUsedInBytes=mbxModel.QuotaUsedInBytes,
                ProhibitSendReceiveQuota=mbxModel.ProhibitSendReceiveQuota,
                UseDatabaseQuotaDefaults = mbxModel.UseDatabaseQuotaDefaults,
                CustomMessage = mbxModel.CustomMessage,
                IssueWarningQuota = mbxModel.IssueWarningQuota,

                ProhibitSendQuota = mbxModel.ProhibitSendQuota,
                EmailaddressPolicyEnabled = mbxModel.EmailaddressPolicyEnabled,
                OutlookMobileAccess = mbxModel.OutlookMobileAccess,
                Archivequotalimit = mbxModel.Archivequotalimit,
                Archiveissuewarningquotalimit = mbxModel.Archiveissuewarningquotalimit


            };

            return new JsonResult()
            {
                Data = r,
                JsonRequestBehavior = JsonRequestBehavior.AllowGet
            };
        }
        /// <summary>
        /// An organizationId of 0, the default, means the signed-in user's organization; the
        /// policies come back as value and text items built from Guid and Name.
        /// </summary>
        public JsonResult GetAllActiveSyncPolicies(int serverRoleId, int organizationId=0)
        {
    
            return new JsonResult()
            {
                Data =
                    new SelectList(
                        new ExgMailboxServiceClient().GetExchangeActiveSyncPolicies(serverRoleId, organizationId == 0 ? LoginUser.OrganizationId : organizationId),
                        "Guid", "Name").ToList(),
                JsonRequestBehavior = JsonRequestBehavior.AllowGet
            };
        }


        
            /// <summary>
            /// Deletes a mailbox only after delMailboxValidation returns true. Requires an
            /// antiforgery token and the add right. On refusal the JSON carries only StatusMessage
            /// with the default sorry text and no Status field.
            /// </summary>
            [HttpPost]
            [ValidateAntiForgeryToken]
            [ValidateRights("ExgMailbox-AddExgMailbox", PermissionActions.Alert)]
            public ActionResult DeleteMailbox(int mailboxId)
            {
                var sResult = _exgMailboxServiceClient.delMailboxValidation(mailboxId);

                if (sResult == true)
                {
                    // The signed-in user's id and name go with the delete, and the service's
                    // Status, StatusMessage and ErrorMessage are passed through unchanged.
                    var objResult = _exgMailboxServiceClient
                        .DeleteMailbox(mailboxId, WebSecurity.CurrentUserId, WebSecurity.CurrentUserName);

                    return new JsonResult()
                    {
                        Data = new
                        {
                            Status = objResult.Status,
                            StatusMessage = objResult.StatusMessage,
                            ErrorMessage = objResult.ErrorMessage
                        },
                        JsonRequestBehavior = JsonRequestBehavior.AllowGet
                    };
                }

                return new JsonResult()
                {
                    Data = new
                    {
                        StatusMessage = Common.Constants.SiteKeys.DefaultSorryMessage

                    },
                    JsonRequestBehavior = JsonRequestBehavior.AllowGet
                };
               
            }



        
            /// <summary>
            /// Uses the same delMailboxValidation gate as DeleteMailbox, then enables or disables
            /// the mailbox according to isDisabled; a refused request gets the same Status-less
            /// sorry reply.
            /// </summary>
            [HttpPost]
            [ValidateAntiForgeryToken]
            [ValidateRights("ExgMailbox-AddExgMailbox", PermissionActions.Alert)]
            public ActionResult EnDisableMailbox(int mailboxId, bool isDisabled)
            {
                var sResult = _exgMailboxServiceClient.delMailboxValidation(mailboxId);

                if (sResult == true)
                {
                    var objResult = _exgMailboxServiceClient
                        .EnableDisableExgMailbox(mailboxId, WebSecurity.CurrentUserId, WebSecurity.CurrentUserName, isDisabled);

                    return new JsonResult()
                    {
                        Data = new
                        {
                            Status = objResult.Status,
                            StatusMessage = objResult.StatusMessage,
                            ErrorMessage = objResult.ErrorMessage
                        },
                        JsonRequestBehavior = JsonRequestBehavior.AllowGet
                    };
                }

                return new JsonResult()
                {
                    Data = new
                    {
                        StatusMessage = Common.Constants.SiteKeys.DefaultSorryMessage

                    },
                    JsonRequestBehavior = JsonRequestBehavior.AllowGet
                };
                
            }
        


        /// <summary>
        /// Statistics are read by position: 0 user-generated item size, 1 team inbox, 2 deleted
        /// items, 3 total mailbox size, 4 quota used percentage. A result with fewer than five
        /// entries makes the indexing throw.
        /// </summary>
        [HttpGet]
        public ActionResult MailboxStats(int mailboxId)
        {
            var lst= _exgMailboxServiceClient.GetExgMailboxStatistics(mailboxId);

            ViewBag.UserGeneratedItemSize = lst[0].Value;
            ViewBag.YourTeamInbox = lst[1].Value;
            ViewBag.DeletedItems = lst[2].Value;
            ViewBag.TotalMailboxSize = lst[3].Value;
            ViewBag.QuotaUsedPercentage = lst[4].Value;

            return View("_MailboxStats");
        }


        /// <summary>
        /// Archive settings page. The organization comes from the mailbox detail, or 0 when that
        /// returns null. ArchiveAccessRight uses the same 3, 2 and 1 levels as TypeRight elsewhere,
        /// and a user with Organization.SelfRead loses DataRight at every level; nobody is turned
        /// away here.
        /// </summary>
        [LayoutInjecter(Layouts.List)]
        public ActionResult ArchvieMbxSettings(int mailboxId)
        {
            ViewBag.MailboxId = mailboxId;
            ViewBag.OrganizationId = _exgMailboxServiceClient.GetExgMailboxDetail(mailboxId)?.OrganizationId ?? 0;
            // The result of checking the mailbox against Archive-role Exchange servers goes to the
            // view as it comes back.
            ViewBag.EnDsabledArchiveMailboxModel = new ExgMailboxServiceClient().CheckExchangeServer((int)ExchangeServers.Archive, mailboxId);


            ViewBag.DataRight = true;
            if ((new ExgMailboxServiceClient().GetSGlobalMailboxPlanRights(mailboxId) == true))
            {
                if ((WebSecurity.GetCustomRoles(ViewBag.OrganizationId).Contains("Org.AddMailboxPlan")))
                {
                    ViewBag.ArchiveAccessRight = 3;
                    if ((WebSecurity.GetCustomRoles(ViewBag.OrganizationId).Contains("Organization.SelfRead")))
                    {
                        ViewBag.DataRight = false;
                    }
                }
                else
                {
                    ViewBag.ArchiveAccessRight = 2;
                    if ((WebSecurity.GetCustomRoles(ViewBag.OrganizationId).Contains("Organization.SelfRead")))
                    {
                        ViewBag.DataRight = false;
                    }
                }

            }
            else if ((new ExgMailboxServiceClient().GetSGlobalMailboxPlanRights(mailboxId) == false))
            {
                ViewBag.ArchiveAccessRight = 1; // For Archive Non MailboxPlan
                if ((WebSecurity.GetCustomRoles(ViewBag.OrganizationId).Contains("Organization.SelfRead")))
                {
                    ViewBag.DataRight = false;
                }
            }

            // The view is named explicitly, so the widget action below can render the same view.
            return View("ArchvieMbxSettings", _exgMailboxServiceClient.GetExgArchiveMailbox(mailboxId));
        }

        /// <summary>
        /// Partial-view twin of ArchvieMbxSettings for a widget: same organization lookup and right
        /// levels, written to ArchiveWidgetRight, with the same view and archive model.
        /// </summary>
        public PartialViewResult ArchvieMbxSettingsWidget(int mailboxId)
        {
            ViewBag.MailboxId = mailboxId;
            ViewBag.OrganizationId = _exgMailboxServiceClient.GetExgMailboxDetail(mailboxId)?.OrganizationId ?? 0;
            ViewBag.DataRight = true;
            if ((new ExgMailboxServiceClient().GetSGlobalMailboxPlanRights(mailboxId) == true))
            {
                if ((WebSecurity.GetCustomRoles(ViewBag.OrganizationId).Contains("Org.AddMailboxPlan")))
                {
                    ViewBag.ArchiveWidgetRight = 3;
                    if ((WebSecurity.GetCustomRoles(ViewBag.OrganizationId).Contains("Organization.SelfRead")))
                    {
                        ViewBag.DataRight = false;
                    }
                }
                else
                {
                    ViewBag.ArchiveWidgetRight = 2;
                    if ((WebSecurity.GetCustomRoles(ViewBag.OrganizationId).Contains("Organization.SelfRead")))
                    {
                        ViewBag.DataRight = false;
                    }
                }

            }
            else if ((new ExgMailboxServiceClient().GetSGlobalMailboxPlanRights(mailboxId) == false))
            {
                ViewBag.ArchiveWidgetRight = 1; // For Archive Non MailboxPlan
                if ((WebSecurity.GetCustomRoles(ViewBag.OrganizationId).Contains("Organization.SelfRead")))
                {
                    ViewBag.DataRight = false;
                }
            }

            return PartialView("ArchvieMbxSettings", _exgMailboxServiceClient.GetExgArchiveMailbox(mailboxId));
        }

        public PartialViewResult ListArchvieMbxSettings(ArchiveMailboxSearchModel  mailbox)
        {
            // Renders the archive list partial without a model.
            return PartialView("_listExgMboxsArchvieSettings");
        }

        /// <summary>
        /// Builds the archive form. With isUpdate the mailbox's current archive database is marked
        /// active in the list and exposed as ViewBag.oldDatabase; otherwise a new archive is
        /// offered with a name made from the mailbox's display name.
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddArchiveMailbox(int mailboxId, bool isUpdate = false)
        {
            string value = null;
            ViewBag.Message = null;
            IEnumerable<ExchangeDatabaseNamesModel> existingDatabasesLists;
            if (isUpdate)
            {
                var objResponse = _exgMailboxServiceClient.GetExgMailbox(mailboxId);
                var oMailboxModel = objResponse.EntityModel;

                List<ExchangeDatabaseNamesModel> lExistingDatabasesLists = null;
                // The organization's archive databases, matched against the database name the
                // service reports for this mailbox.
                existingDatabasesLists = new ExgMailboxServiceClient().GetSArchiveExchangeDatabases(oMailboxModel.OrganizationId);

                 value = new ExgMailboxServiceClient().GetArchiveDatabases(mailboxId, oMailboxModel.OrganizationId);
                lExistingDatabasesLists = existingDatabasesLists.ToList();
                // Each database whose ArchiveName equals the current value is marked active and
                // the rest inactive; e.g. databases A and B with current value "B" give A inactive
                // and B active. A null value marks only databases whose ArchiveName is also null.
                foreach (ExchangeDatabaseNamesModel exchnDb in lExistingDatabasesLists)
                {
                    if (exchnDb.ArchiveName == value)
                    {
                        exchnDb.IsActive = true;
                    }
                    else
                    {
                        exchnDb.IsActive = false;
                    }
                }
                existingDatabasesLists = lExistingDatabasesLists.AsEnumerable();
                ViewBag.oldDatabase = value;

                var model = new ArchiveMailboxModel
                {
                    MailboxId = oMailboxModel.MailboxId,
                    ExgMailboxArchiveId = oMailboxModel.MailboxId, // an archive's id is its mailbox's
                    DisplayName = oMailboxModel.DisplayName,
                    OrganizationId = oMailboxModel.OrganizationId,
                    ExchangeServers = new exgServerServiceClient()
                        .GetExchangeServerReletedServerRolsByOrgId(oMailboxModel.OrganizationId,
                            (int) ExchangeServers.Archive),
                    DatabaseName = existingDatabasesLists.ToList(),
                    LiveArchiveDefaultQuota = new ExgMailboxServiceClient().GetSGlobalArchiveDefaultQuota()
                };
                return View("AddArchiveMailbox", model);


            }

            // the archive is made in the mailbox's organization (the signed-in user's may be none, as a host administrator's)
            var organizationId = _exgMailboxServiceClient.GetExgMailboxDetail(mailboxId)?.OrganizationId ?? LoginUser.OrganizationId;
            // The suggested archive name is the display name plus "Archive" with no space, e.g.
            // "Sales" gives "SalesArchive"; GetMailboxIdentity is called separately for each of
            // the two fields.
            return View("AddArchiveMailbox", new ArchiveMailboxModel
            {
                ArchiveDisplayName = _exgMailboxServiceClient.GetMailboxIdentity((int)MailboxNameEntites.DisplayName, mailboxId) + "Archive",
                MailboxId = mailboxId,
                DisplayName = _exgMailboxServiceClient.GetMailboxIdentity((int)MailboxNameEntites.DisplayName, mailboxId),
                OrganizationId = organizationId,
                ExchangeServers = new exgServerServiceClient().GetExchangeServerReletedServerRolsByOrgId(organizationId, (int)ExchangeServers.Archive),
                LiveArchiveDefaultQuota = new ExgMailboxServiceClient().GetSGlobalArchiveDefaultQuota(),
                DatabaseName = new ExgMailboxServiceClient().GetSArchiveExchangeDatabases(organizationId).ToList()
            });
        }

        /// <summary>
        /// Validates and creates or updates an archive. ExgMailboxArchiveId picks the checks: 0
        /// runs add checks, above 0 runs update checks that also receive the archive id. A valid
        /// model goes to CreateArchiveMailbox and then to the mailbox dashboard unless the status
        /// is 0 or -2.
        /// </summary>
        [HttpPost]
        public ActionResult AddArchiveMailbox(ArchiveMailboxModel model)
        {
            #region Added validation for Muiltipe Organization For Archive Mailbox

            if (model.ExgMailboxArchiveId == 0)
            {
                bool sResult1 = false;
                int sResult = 0;
                string entityName = "ExgMailboxArchive";
                string FieldName = "Deleted";

                if ((!string.IsNullOrWhiteSpace(model.ArchiveName)))
                {
                    var intResult = 0;
                    // AddValidation tests the name on the ExgMailboxArchive entity; a true result
                    // adds an error worded "Mainbox Name", joined to the name without a space.
                    sResult1 = _exgMailboxServiceClient.AddValidation(entityName, "ArchiveName", model.ArchiveName, FieldName, model.OrganizationId, out intResult);
                    if (sResult1 == true)
                    {
                        if (string.IsNullOrWhiteSpace(model.ArchiveName))
                            ModelState.AddModelError("General", "Mainbox Name" + model.ArchiveName + " is  required");
                        else
                            ModelState.AddModelError("General", "Mainbox Name" + model.ArchiveName + " already exists.");
                    }


                    entityName = "ExgMailboxArchive";
                    FieldName = "Deleted";
                    string field = "ArchiveName";
                    string table = "eExchangeMailboxArchive";
                    string join = "ExgMailboxArchiveId";

                    // Whether or not the name already exists in the archive table, a name equal to
                    // the display name adds its own error; when it exists, the already-exists
                    // error is added too.
                    if (_exgMailboxServiceClient.AddValidationMailboxEntityExist(entityName, table, join, model.ArchiveName, field, FieldName, model.OrganizationId))
                    {

                        if (model.DisplayName == model.ArchiveName)
                        {
                            ModelState.AddModelError("General", "Mailbox DisplayName & Archive Name are same." + model.ArchiveName);
                        }

                        if (string.IsNullOrWhiteSpace(model.ArchiveName))
                            ModelState.AddModelError("General", "Archive Name" + model.ArchiveName + " is  required");
                        else
                            ModelState.AddModelError("General", "Archive Name" + model.ArchiveName + " already exists.");
                    }
                    else
                    {
                        if (model.DisplayName == model.ArchiveName)
                        {
                            ModelState.AddModelError("General", "Mailbox DisplayName & Archive Name are same." + model.ArchiveName);
                        }
                    }

                    entityName = "ExgMailboxArchive";
                    FieldName = "Deleted";
                    // A second archive for the same mailbox is refused by looking the mailbox id
                    // up in the MailboxId column of ExgMailboxArchive.
                    if (_exgMailboxServiceClient.AddValidationMailboxEntityExist(entityName, "ExgMailboxArchive", "MailboxId", model.MailboxId, FieldName, model.OrganizationId))
                    {
                        ModelState.AddModelError("General", "Archive already exists.");
                    }


                }
            }

            // Update mode: every check here also receives ExgMailboxArchiveId, while add mode
            // passes no archive id.
            if (model.ExgMailboxArchiveId > 0)
            {
                bool sResult1 = false;
                int sResult = 0;
                string entityName = "ExgMailboxArchive";
                string FieldName = "Deleted";

                if ((!string.IsNullOrWhiteSpace(model.ArchiveName)))
                {
                    // AddValidatioForUpdatePopUp replaces AddValidation in update mode and takes
                    // the archive id instead of the organization id.
                    sResult1 = _exgMailboxServiceClient.AddValidatioForUpdatePopUp(entityName, model.ArchiveName, FieldName, model.ExgMailboxArchiveId);
                    if (sResult1 == true)
                    {
                        if (string.IsNullOrWhiteSpace(model.ArchiveName))
                            ModelState.AddModelError("General", "Mainbox Name" + model.ArchiveName + " is  required");
                        else
                            ModelState.AddModelError("General", "Mainbox Name" + model.ArchiveName + " already exists.");
                    }


                    entityName = "ExgMailboxArchive";
                    FieldName = "Deleted";
                    string field = "ArchiveName";
                    string table = "eExchangeMailboxArchive";
                    string join = "ExgMailboxArchiveId";

                    var sResult2 = _exgMailboxServiceClient.AddValidationMailboxEntityExistWhileUpdate(entityName, table, join, model.ArchiveName, field, FieldName, model.OrganizationId, model.ExgMailboxArchiveId);

                    if (sResult2 == true)
                    {

                        if (model.DisplayName == model.ArchiveName)
                        {
                            ModelState.AddModelError("General", "Mailbox DisplayName & Archive Name are same." + model.ArchiveName);
                        }

                        if (string.IsNullOrWhiteSpace(model.ArchiveName))
                            ModelState.AddModelError("General", "Archive Name" + model.ArchiveName + " is  required");
                        else
                            ModelState.AddModelError("General", "Archive Name" + model.ArchiveName + " already exists.");
                    }
                    else
                    {
                        if (model.DisplayName == model.ArchiveName)
                        {
                            ModelState.AddModelError("General", "Mailbox DisplayName & Archive Name are same." + model.ArchiveName);
                        }
                    }

                    entityName = "ExgMailboxArchive";
                    FieldName = "Deleted";
                    if (_exgMailboxServiceClient.AddValidationMailboxEntityExistWhileUpdate(entityName, "ExgMailboxArchive", "MailboxId", model.MailboxId, FieldName, model.OrganizationId, model.ExgMailboxArchiveId))
                    {
                        ModelState.AddModelError("General", "Archive already exists.");
                    }


                }
            }


            #endregion


            // Only an error-free model is sent to CreateArchiveMailbox, together with the
            // signed-in user's id and name.
            if (ModelState.IsValid)
            {
                var objResult = _exgMailboxServiceClient.CreateArchiveMailbox(model, WebSecurity.CurrentUserId,
                    WebSecurity.CurrentUserName);

                // A true answer from CheckWfEntityTaskStatusForArchivesByOrg with argument 2
                // forces Status 2, as the workflow check does in the mailbox add.
                if (_exgMailboxServiceClient.CheckWfEntityTaskStatusForArchivesByOrg(model.OrganizationId, 2))
                {
                    objResult.Status = 2; // Assed as Pending Background
                }

                // Status 0 and -2 stay on the form as in the mailbox add; every other status
                // redirects to MailboxDashboard for this mailbox, not to the organization list.
                switch (objResult.Status)
                {
                    case 0:
                        if (!string.IsNullOrWhiteSpace(objResult.StatusMessage))
                        {
                            ViewBag.InformationMessage = objResult.StatusMessage;
                        }
                        else
                        {
                            ViewBag.ErrorMessage = SiteKeys.OperationFailedMessage;
                        }
                        break;
                    case -2:
                        TempData["ErrorMessage"] = SiteKeys.AlreadyExistMessage;
                        ViewBag.ErrorMessage = SiteKeys.AlreadyExistMessage;
                        break;
                    case 2:
                        TempData["InformationMessage"] = objResult.StatusMessage;
                        ViewBag.OrganizationId = model.OrganizationId;
                        return RedirectToAction("MailboxDashboard", new { mailboxId = model.MailboxId });
                    case 5:
                        TempData["InformationMessage"] = SiteKeys.AddedMessage;
                        ViewBag.OrganizationId = model.OrganizationId;
                        return RedirectToAction("MailboxDashboard", new { mailboxId = model.MailboxId });
                    default:
                        TempData["InformationMessage"] = SiteKeys.AddedMessage;
                        ViewBag.OrganizationId = model.OrganizationId;
                        return RedirectToAction("MailboxDashboard", new { mailboxId = model.MailboxId });
                }


                #region AddMailBox Additional Validaitons for exchange3
                // After status 0 or -2 the add checks run again, whatever the mode was, so their
                // errors reach the redisplayed form.
                bool sResult1 = false;
                int sResult = 0;
                string entityName = "ExgMailboxArchive";
                string FieldName = "Deleted";

                if ((!string.IsNullOrWhiteSpace(model.ArchiveName)))
                {
                    var intResult = 0;
                    sResult1 = _exgMailboxServiceClient.AddValidation(entityName, "ArchiveName", model.ArchiveName, FieldName, model.OrganizationId, out intResult);
                    if (sResult1 == true)
                    {
                        if (string.IsNullOrWhiteSpace(model.ArchiveName))
                            ModelState.AddModelError("General", "Mainbox Name" + model.ArchiveName + " is  required");
                        else
                            ModelState.AddModelError("General", "Mainbox Name" + model.ArchiveName + " already exists.");
                    }


                    entityName = "ExgMailboxArchive";
                    FieldName = "Deleted";
                    string field = "ArchiveName";
                    string table = "eExchangeMailboxArchive";
                    string join = "ExgMailboxArchiveId";

                    if (_exgMailboxServiceClient.AddValidationMailboxEntityExist(entityName, table, join, model.ArchiveName, field, FieldName, model.OrganizationId))
                    {

                        if (model.DisplayName == model.ArchiveName)
                        {
                            ModelState.AddModelError("General", "Mailbox DisplayName & Archive Name are same." + model.ArchiveName);
                        }

                        if (string.IsNullOrWhiteSpace(model.ArchiveName))
                            ModelState.AddModelError("General", "Archive Name" + model.ArchiveName + " is  required");
                        else
                            ModelState.AddModelError("General", "Archive Name" + model.ArchiveName + " already exists.");
                    }
                    else
                    {
                        if (model.DisplayName == model.ArchiveName)
                        {
                            ModelState.AddModelError("General", "Mailbox DisplayName & Archive Name are same." + model.ArchiveName);
                        }
                    }

                    entityName = "ExgMailboxArchive";
                    FieldName = "Deleted";
                    if (_exgMailboxServiceClient.AddValidationMailboxEntityExist(entityName, "ExgMailboxArchive", "MailboxId", model.MailboxId, FieldName, model.OrganizationId))
                    {
                        ModelState.AddModelError("General", "Archive already exists.");
                    }


                }


                #endregion
            }



            // Redisplay: the database list is rebuilt with the current database marked active, as
            // in the GET update path.
            IEnumerable<ExchangeDatabaseNamesModel> existingDatabasesLists;

            existingDatabasesLists = new ExgMailboxServiceClient().GetSArchiveExchangeDatabases(model.OrganizationId);
            var value = new ExgMailboxServiceClient().GetArchiveDatabases(model.MailboxId, model.OrganizationId);
            List<ExchangeDatabaseNamesModel> lExistingDatabasesLists = existingDatabasesLists.ToList();
            foreach (ExchangeDatabaseNamesModel exchnDb in lExistingDatabasesLists)
            {
                if (exchnDb.ArchiveName == value)
                {
                    exchnDb.IsActive = true;
                }
                else
                {
                    exchnDb.IsActive = false;
                }
            }
            existingDatabasesLists = lExistingDatabasesLists.AsEnumerable();
            ViewBag.oldDatabase = value;

            model.DatabaseName = existingDatabasesLists.ToList();
            model.LiveArchiveDefaultQuota = new ExgMailboxServiceClient().GetSGlobalArchiveDefaultQuota();
            // The redisplayed form takes the signed-in user's organization and its Archive-role
            // servers, where the GET prefers the mailbox's own organization.
            model.OrganizationId = LoginUser.OrganizationId;
            model.ExchangeServers = new exgServerServiceClient().GetExchangeServerReletedServerRolsByOrgId(LoginUser.OrganizationId, (int)ExchangeServers.Archive);
            // The archive and mailbox display names are fetched again from the service, so posted
            // values in these two fields are replaced.
            model.ArchiveDisplayName = _exgMailboxServiceClient.GetMailboxIdentity((int)MailboxNameEntites.DisplayName, model.MailboxId) + "Archive";
            model.DisplayName = _exgMailboxServiceClient.GetMailboxIdentity((int)MailboxNameEntites.DisplayName, model.MailboxId);

            return View("AddArchiveMailbox", model);
        }



        /// <summary>
        /// Switches the archive on or off through the service, with no delMailboxValidation gate,
        /// and always returns Status, StatusMessage and ErrorMessage. Requires an antiforgery token
        /// and the add right.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [ValidateRights("ExgMailbox-AddExgMailbox", PermissionActions.Alert)]
        public ActionResult EnDisableArchiveMailbox(int mailboxId, bool isDisabled)
        {
            var objResult = _exgMailboxServiceClient
                    .EnableDisableArchiveMailbox(mailboxId, WebSecurity.CurrentUserId, WebSecurity.CurrentUserName, isDisabled);

            return new JsonResult()
            {
                Data = new
                {
                    Status = objResult.Status,
                    StatusMessage = objResult.StatusMessage,
                    ErrorMessage = objResult.ErrorMessage

                },
                JsonRequestBehavior = JsonRequestBehavior.AllowGet

            };


            
        }



        /// <summary>
        /// Mailbox edit page: the mailbox model is loaded, its database's display name is looked up
        /// for ViewBag, and when an archive exists its fields are copied onto the same model so one
        /// view shows mailbox and archive together.
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult EditMailbox(int mailboxId)
        {
            var objResponse = _exgMailboxServiceClient.GetExgMailbox(mailboxId);
            var archiveDetails = _exgMailboxServiceClient.GetExgArchiveMailbox(mailboxId);

            var oMailboxModel = objResponse.EntityModel;

            ViewBag.DatabaseDisplayName = _exgMailboxServiceClient.GetEntityName((int)EntitiNames.DatabseDetails,
                (int)TableNames.exgDatabase, oMailboxModel.ExchDatabaseId);

            // A mailbox without an archive keeps the archive fields the mailbox record already
            // had.
            if (archiveDetails != null)
            {
                oMailboxModel.ExgMailboxArchiveId = archiveDetails.ExgMailboxArchiveId;
                oMailboxModel.ArchiveDatabaseName = archiveDetails.ArchiveDatabaseName;
                oMailboxModel.ArchiveName = archiveDetails.ArchiveName;
                oMailboxModel.Comment = archiveDetails.Comment;
                oMailboxModel.DatabaseId = archiveDetails.DatabaseId;
                oMailboxModel.ExchMailboxServerId = archiveDetails.ExchMailboxServerId;
                oMailboxModel.MailboxDescription = archiveDetails.MailboxDescription;
                oMailboxModel.PrincipalName = archiveDetails.PrincipalName;
                oMailboxModel.ArchivequotaBytes = archiveDetails.ArchivequotaBytes;
                oMailboxModel.ArchivequotaCheck = archiveDetails.ArchivequotaCheck;
                oMailboxModel.Archivequota = archiveDetails.Archivequota;
                oMailboxModel.Archiveissuewarningquota = archiveDetails.Archiveissuewarningquota;
                oMailboxModel.ArchiveissuewarningquotaBytes = archiveDetails.ArchiveissuewarningquotaBytes;
                oMailboxModel.ArchiveissuewarningquotaCheck = archiveDetails.ArchiveissuewarningquotaCheck;
                oMailboxModel.UseDatabaseQuotaDefaults = archiveDetails.UseDatabaseQuotaDefaults;
                // The archive warning and quota ranges are taken from the mailbox record, not the
                // archive record.
                oMailboxModel.IssueWarningArchiveQuotaRange = objResponse.EntityModel.IssueWarningArchiveQuotaRange;
                oMailboxModel.IssueWarningArchiveQuotaRange1 = objResponse.EntityModel.IssueWarningArchiveQuotaRange1;

                oMailboxModel.ArchivequotaRange = objResponse.EntityModel.ArchivequotaRange;
                oMailboxModel.ArchivequotaRange1 = objResponse.EntityModel.ArchivequotaRange1;
            }

            return View(oMailboxModel);
        }


        /// <summary>
        /// Copies the stored litigation hold into a fresh model; ViewBag.WfTaskId is 0 here and on
        /// the POST's redisplay.
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]

        public ActionResult EditLitigationHold(int mailboxId)
        {
            var objResponse = _exgMailboxServiceClient.GetExgMailboxLitigationHold(mailboxId);
            var model = new ExgMailboxLitigationHoldModel
            {
                MailboxId = objResponse.EntityModel.MailboxId,
                DisplayName = objResponse.EntityModel.DisplayName,
                Database = objResponse.EntityModel.Database,
                LitigationHoldEnabled = objResponse.EntityModel.LitigationHoldEnabled,
                LitigationHoldOwner = objResponse.EntityModel.LitigationHoldOwner,
                LitigationHoldDuration = objResponse.EntityModel.LitigationHoldDuration,
                RetentionComment = objResponse.EntityModel.RetentionComment,
                RetentionUrl = objResponse.EntityModel.RetentionUrl
            };
            ViewBag.WfTaskId = 0;
            return View(model);
        }

        /// <summary>
        /// Saves the hold and, for any status other than 0 and -2, redirects to the GET. On failure
        /// or invalid input the form is refilled from the stored hold, not from the posted values,
        /// so unsaved edits do not come back.
        /// </summary>
        [HttpPost]

        public ActionResult EditLitigationHold(ExgMailboxLitigationHoldModel litigationHoldModel)
        {
            if (ModelState.IsValid)
            {
                var objResult = _exgMailboxServiceClient
                    .UpdateExgMailboxLitigationHold(litigationHoldModel, WebSecurity.CurrentUserId, WebSecurity.CurrentUserName);

                switch (objResult.Status)
                {
                    case 0:
                        ViewBag.ErrorMessage = SiteKeys.OperationFailedMessage;
                        break;
                    case -2:
                        ViewBag.ErrorMessage = SiteKeys.AlreadyExistMessage;
                        break;
                    default:
                        TempData["InformationMessage"] = SiteKeys.UpdatedMessage;
                        return RedirectToAction("EditLitigationHold", new { mailboxId = litigationHoldModel.MailboxId });
                }
            }
            ViewBag.WfTaskId = 0;
            var objResponse = _exgMailboxServiceClient.GetExgMailboxLitigationHold(litigationHoldModel.MailboxId);
            var model = new ExgMailboxLitigationHoldModel
            {
                MailboxId = objResponse.EntityModel.MailboxId,
                Database = objResponse.EntityModel.Database,
                LitigationHoldEnabled = objResponse.EntityModel.LitigationHoldEnabled,
                LitigationHoldOwner = objResponse.EntityModel.LitigationHoldOwner,
                LitigationHoldDuration = objResponse.EntityModel.LitigationHoldDuration,
                RetentionComment = objResponse.EntityModel.RetentionComment,
                RetentionUrl = objResponse.EntityModel.RetentionUrl
            };
            return View(model);
        }



        /// <summary>
        /// Sets TypeRight with the same three levels used by the other pages, then shows the
        /// mailbox's general settings.
        /// </summary>
        public ActionResult EditUserMailboxGeneralProperties(int mailboxId)
        {

            if ((new ExgMailboxServiceClient().GetSGlobalMailboxPlanRights(mailboxId) == true))
            {
                if ((WebSecurity.GetCustomRoles(ViewBag.OrganizationId).Contains("Org.AddMailboxPlan")))
                {
                    ViewBag.TypeRight = 3;
                }
                else
                {
                    ViewBag.TypeRight = 2;
                }
            }

            else if ((new ExgMailboxServiceClient().GetSGlobalMailboxPlanRights(mailboxId) == false))
            {
                ViewBag.TypeRight = 1;
            }

            var objResponse = _exgMailboxServiceClient.GetMailboxGeneralSetting(mailboxId);
            return View(objResponse.EntityModel);
        }


         /// <summary>
         /// Saves a mailbox's general properties. The LicenseSKU test and the tenant limit test
         /// mirror AddMailbox and run before the ModelState check. A valid model is saved and every
         /// outcome returns, so the checks in the region below run only for an invalid model,
         /// adding their errors before the form is rebuilt.
         /// </summary>
         [HttpPost]
         public ActionResult SaveUserMailboxGeneralProperties(UpdateUserMailboxGeneralPropertiesModel updateExchangeGeneralProperties)
         {
             var model = updateExchangeGeneralProperties;

             if ((model.Office365OrganizationMSOLId.Contains("guid")) && (model.IsOffice365User == true))
             {
                 ModelState.AddModelError("LicenseSKU", "LicenseSKU is required");
             }
            

             if ((!model.Office365OrganizationMSOLId.Contains("guid")) && (model.IsOffice365User == false))
             {
                 IEnumerable<SGlobalUserAccountModel> Users = 
                    (new BRARENEX.Web.Common.ServiceClients.ExgMailboxServiceClient().GetSGlobalUserAccount(model.OrganizationId).Select(x => new SGlobalUserAccountModel
                 {
                     DisplayName = x.UserName,
                    TimeZone=x.userTimeZone,
                     UserPrincipalName=x.UserUPN,
                     guid = x.UserMailboxId
                 }).ToList());

                 IEnumerable<sGlobalServerModel> sGlobalServers =
                    (new BRARENEX.Web.Common.ServiceClients.ExgMailboxServiceClient().GetSGlobalServers(model.OrganizationId).ToList());

                 IEnumerable<SGlobalLanguageModel> Languages =
                    (new BRARENEX.Web.Common.ServiceClients.ExgMailboxServiceClient().GetAllSGlobalLanguages().Select(x => new SGlobalLanguageModel
                 {
                     Name = x.LcidDescription,
                     legacyExchangeDN = x.LcidName,
                     PrimarySmtpAddress = x.CultureInfoName,
                     Guid = x.LcidId.ToString()
                 }).ToList());
       

                 ExchangeRecipientsModel RecipientModel = new ExchangeRecipientsModel();
                 RecipientModel.Users = Users.ToList<SGlobalUserAccountModel>();
                 RecipientModel.sGlobalServers = sGlobalServers.ToList<sGlobalServerModel>();
                 RecipientModel.Languages = Languages.ToList<SGlobalLanguageModel>();
                 

                 SGlobalTenantLimitModel gglResult = new BRARENEX.Web.Common.ServiceClients.ExgMailboxServiceClient().GetSGlobalTenantLimit(model.OrganizationId,"Mailbox/Archive Limit");
                 string oResult = string.Join(",", gglResult.sTenantLimitValue.ToArray());
                 var intResult = oResult.Split(',');
                   int  iMailboxLimit = Int32.Parse(intResult[0]);
                 
                 // Same call and arguments as AddMailbox's limit check: action "AddMailbox", id 0
                 // and the parsed limit.
                 bool isMailBoxIdAllow = _exgMailboxServiceClient.IsCheckGblMailboxLimit(model.OrganizationId, "AddMailbox", 0, iMailboxLimit);

                 if (isMailBoxIdAllow == false)
                 {
                     ModelState.AddModelError("General", "You have exceeded the mailbox limit set for the Organization - " + iMailboxLimit.ToString());

                 }
             }

            if (ModelState.IsValid)
            {
                var objResult = _exgMailboxServiceClient
                    .UpdateExgMailboxGeneralProperties(model, WebSecurity.CurrentUserId, WebSecurity.CurrentUserName);

                // Status 0 redisplays the posted model with the service's ErrorMessage; 2
                // redirects with the service's status message; any other value redirects with the
                // generic updated text.
                if (objResult.Status==0)
                {
                    ViewBag.ErrorMessage = objResult.ErrorMessage;
                    return View("EditUserMailboxGeneralProperties", model);
                }
                else if (objResult.Status==2)
                {
                    TempData["InformationMessage"] = objResult.StatusMessage;
                    return RedirectToAction("EditUserMailboxGeneralProperties", new { mailboxId = model.MailboxId });
                }
                else
                {
                    TempData["InformationMessage"] = SiteKeys.UpdatedMessage;
                    return RedirectToAction("EditUserMailboxGeneralProperties", new { mailboxId = model.MailboxId });
                }
                
            }


            #region Sm1 Checks for Updation

                  bool sResult1 = false;
                  int sResult = 0;
                  string entityName = "ExchangeMailbox";
                  string FieldName = "Deleted";
                  string field = "DomainAndDisplayName";
                  string table = "eExchangeMailbox";
                  string join = "UserMailboxId";


                  

                  // Uniqueness checks run only for a "guid" organization id with a non-Office 365
                  // user, and only for values that changed: the stored name is trimmed, so stored
                  // "Sales " against posted "Sales" is equal and not checked. GetMailDisplayNames
                  // must return a string, since Trim is called on it.
                  if ((model.Office365OrganizationMSOLId.Contains("guid")) && (model.IsOffice365User == false))
             {
                 sResult = 0;


                 var mailres = _exgMailboxServiceClient.GetMailDisplayNames(model.MailboxId);

                 
                 if (mailres.Trim() != model.DomainAndDisplayName)
                 {

                     sResult1 = _exgMailboxServiceClient.AddValidationExistingEntity(entityName, table, join, model.DomainAndDisplayName, field, FieldName, model.OrganizationId, model.MailboxId, out sResult);
                     if (sResult1 == true)
                     {
                         if (string.IsNullOrWhiteSpace(model.DomainAndDisplayName))
                             ModelState.AddModelError("General", "DomainAndDisplayName " + model.DomainAndDisplayName + " is  required");
                         else
                             ModelState.AddModelError("General", "DomainAndDisplayName " + model.DomainAndDisplayName + " already exists.");

                     }
                 }

                 // The character test runs even when the display name is unchanged.
                 var intResult3 = new BRARENEX.Web.Common.ServiceClients.ExgMailboxServiceClient().ExchangeSingleStringValidator(model.DomainAndDisplayName);
                 if (intResult3 == 0)
                 {
                     ModelState.AddModelError("General", "MailboxDisplayName can not be in English alphabets only, Hebrew Characters are allowed");
                 }

                 sResult = 0;
                 entityName = "ExchangeMailbox";
                 FieldName = "Deleted";

                 // The alias goes through the same changed-value test as the display name, with
                 // the field switched to ExchangeAlias; GetMailAlias must not return null.
                 var mailAlias = _exgMailboxServiceClient.GetMailAlias(model.MailboxId);

                 
                 if (mailAlias.Trim() != model.ExchangeAlias)
                 {
                     field = "ExchangeAlias";
                     sResult1 = _exgMailboxServiceClient.AddValidationExistingEntity(entityName, table, join, model.ExchangeAlias, field, FieldName, model.OrganizationId, model.MailboxId, out sResult);
                     if (sResult1 == true)
                     {
                         if (string.IsNullOrWhiteSpace(model.ExchangeAlias))
                             ModelState.AddModelError("General", "Mail Alias" + model.ExchangeAlias + " is  required");
                         else
                             ModelState.AddModelError("General", "Mail Alias" + model.ExchangeAlias + " already exists.");

                     }
                 }
 
             }

                       // With no plan (0) on a live mailbox, the posted quota is replaced by the
                       // stored limit divided by 1024, e.g. 2,097,152 becomes 2048.
                       if ((model.Office365OrganizationMSOLId.Contains("guid")) && (model.IsOffice365User == false) && (model.MailboxPlanId==0) && (model.MailboxLiveStatus==true))
                      {
                
                          model.Quota.DataSize = Convert.ToInt32(_exgMailboxServiceClient.GetMailboxQuotaLimitDataSize(model.OrganizationId, model.MailboxId) / 1024);
                      }

                

                      // These plan checks use the add form's thresholds but the opposite answer:
                      // the error is added when AddValidationExistingEntityForExgMailbox returns
                      // false for the mailbox, and only for a live mailbox.
                      if ((model.Office365OrganizationMSOLId.Contains("guid")) && (model.IsOffice365User == false) && (model.MailboxPlanId == 1) && (model.Quota.DataSize < 1024) && (model.MailboxLiveStatus == true))
                      {

                          sResult1 = _exgMailboxServiceClient.AddValidationExistingEntityForExgMailbox("eExchangeMailbox", "MailboxId", model.MailboxId, "Deleted");
                          if (sResult1 == false)
                          {
                              ModelState.AddModelError("General", "You cannot create Plan below 1 GB Mailboxes.");

                          }
                      }


                      if ((model.Office365OrganizationMSOLId.Contains("guid")) && (model.IsOffice365User == false) && (model.MailboxPlanId == 2) && (model.Quota.DataSize < 2048) && (model.MailboxLiveStatus == true))
                      {

                          sResult1 = _exgMailboxServiceClient.AddValidationExistingEntityForExgMailbox("eExchangeMailbox", "MailboxId", model.MailboxId, "Deleted");
                          if (sResult1 == false)
                          {
                              ModelState.AddModelError("General", "You cannot create Plan below 2 GB Mailboxes.");
                          }
                      }


                      if ((model.Office365OrganizationMSOLId.Contains("guid")) && (model.IsOffice365User == false) && (model.MailboxPlanId == 3) && (model.Quota.DataSize < 5120) && (model.MailboxLiveStatus == true))
                      {

                          sResult1 = _exgMailboxServiceClient.AddValidationExistingEntityForExgMailbox("eExchangeMailbox", "MailboxId", model.MailboxId, "Deleted");
                          if (sResult1 == false)
                          {
                              ModelState.AddModelError("General", "You cannot create Plan below 5 GB Mailboxes.");
                          }
                      }

                      

                      if ((model.Office365OrganizationMSOLId.Contains("guid")) && (model.IsOffice365User == false) && (model.MailboxPlanId == 4) && (model.Quota.DataSize < 10240) && (model.MailboxLiveStatus == true))
                      {

                          sResult1 = _exgMailboxServiceClient.AddValidationExistingEntityForExgMailbox("eExchangeMailbox", "MailboxId", model.MailboxId, "Deleted");
                          if (sResult1 == false)
                          {
                              ModelState.AddModelError("General", "You cannot create Plan below 10 GB Mailboxes.");
                          }
                      }

                      if ((model.Office365OrganizationMSOLId.Contains("guid")) && (model.IsOffice365User == false) && (model.MailboxPlanId == 5) && (model.Quota.DataSize > 1024) && (model.MailboxLiveStatus == true))
                      {

                          sResult1 = _exgMailboxServiceClient.AddValidationExistingEntityForExgMailbox("eExchangeMailbox", "MailboxId", model.MailboxId, "Deleted");
                          if (sResult1 == false)
                          {
                              ModelState.AddModelError("General", "You cannot deploy above 1024 DataStorage Quota of 1KP1 Mailboxes.");

                          }
                      }

                      if ((model.Office365OrganizationMSOLId.Contains("guid")) && (model.IsOffice365User == false) && (model.MailboxPlanId == 6) && (model.Quota.DataSize > 1024) && (model.MailboxLiveStatus == true))
                      {

                          sResult1 = _exgMailboxServiceClient.AddValidationExistingEntityForExgMailbox("eExchangeMailbox", "MailboxId", model.MailboxId, "Deleted");
                          if (sResult1 == false)
                          {
                              ModelState.AddModelError("General", "You cannot deploy above 1024 DataStorage Quota of Basic Mailboxes.");

                          }
                      }

                      // Unlike the add form, the archive quota limit of 1024 here applies without
                      // regard to ArchiveStatus.
                      if ((model.Office365OrganizationMSOLId.Contains("guid")) && (model.IsOffice365User == false) && (model.Archivequota.DataSize > 1024) && (model.MailboxLiveStatus == true))
                      {

                          sResult1 = _exgMailboxServiceClient.AddValidationExistingEntityForExgMailbox("eExchangeMailbox", "MailboxId", model.MailboxId, "Deleted");
                          if (sResult1 == false)
                          {
                              ModelState.AddModelError("General", "You cannot deploy above 1024 Archive Quota.");

                          }
                      }

                 // With an archive quota set and switched on, the mailbox quota in bytes may not
                 // exceed the archive quota in bytes: a 2 GB mailbox against a 1 GB archive is
                 // refused, equal sizes pass.
                 if ((model.Office365OrganizationMSOLId.Contains("guid")) && (model.IsOffice365User == false) && (model.Archivequota.DataSizeBytes != 0) && (model.ArchivequotaStatus==true))
                      {

                          if (model.Quota.DataSizeBytes > model.Archivequota.DataSizeBytes)
                          {
                              ModelState.AddModelError("General", "Invalid Archive Storage Quota (Should be Greater than Mailbox Storage Quota)");
                          }
                      
                      }

                    // An error when ProhibitDataSizeBytes is below DataSizeBytes, e.g. a 900 MB
                    // prohibit limit with a 1 GB warning; equal values pass.
                    if ((model.Office365OrganizationMSOLId.Contains("guid")) && (model.IsOffice365User == false) && (model.Quota.DataSizeBytes != 0) && (model.IssueWarningQuotaStatus==true) && (model.MailboxLiveStatus == true))
                      {

                          if (model.Quota.ProhibitDataSizeBytes < model.Quota.DataSizeBytes)
                          {
                              ModelState.AddModelError("General", "Invalid Mailbox Storage Quota (Warning Quota should be lesser than Prohibit Send and Receive Quota)");
                          }
                      
                      }

                 // The archive's warning and prohibit limits get the same test, gated by the
                 // mailbox's IssueWarningQuotaStatus rather than an archive flag.
                 if ((model.Office365OrganizationMSOLId.Contains("guid")) && (model.IsOffice365User == false) && (model.Archivequota.DataSizeBytes != 0) && (model.IssueWarningQuotaStatus == true) && (model.MailboxLiveStatus == true))
                      {

                          if (model.Archivequota.ProhibitDataSizeBytes < model.Archivequota.DataSizeBytes)
                          {
                              ModelState.AddModelError("General", "Invalid ArchiveExgMailbox Storage Quota (Warning Quota should be lesser than Prohibit Send and Receive Quota)");
                          }
                      
                      }

                 if ((model.Office365OrganizationMSOLId.Contains("guid")) && (model.IsOffice365User == false) && (model.MailboxLiveStatus == true))
                      {

                          entityName = "ExchangeMailbox";
                          FieldName = "Deleted";
                          int intResult;
                          int intResult2=0;


                          // The nickname in maildisplayname is checked only when it differs from
                          // the stored, trimmed one. When AddValidationNickName returns true,
                          // intResult2 picks the message: 1 means it clashes with a mailbox alias,
                          // any other value gives the character-rule message.
                          var mailName = _exgMailboxServiceClient.GetMailboxDisplayName(model.MailboxId);

                          if (mailName.Trim() != model.maildisplayname)
                          {
                              field = "maildisplayname";
                              sResult1 = _exgMailboxServiceClient.AddValidationNickName(entityName, table, join, field, model.maildisplayname, FieldName, model.OrganizationId, model.MailboxId, out intResult, out intResult2);
                              if (sResult1 == true)
                              {

                                  
                                  if (intResult2 == 1)
                                      ModelState.AddModelError("General", "Your NickName " + model.maildisplayname + " already exists as a MailboxAlies.");
                              else
                                  ModelState.AddModelError("General", "Your NickName " + model.maildisplayname + " can not be in English alphabets only, Hebrew Characters are allowed");

                              }
                          }

                      }
                 
                 #endregion

            
            // Rebuilds the form from the stored settings; the dropdown data below is fetched again
            // because it is not posted back.
            var objResponse = _exgMailboxServiceClient.GetMailboxGeneralSetting(model.MailboxId);


            var principalName = _exgMailboxServiceClient
                .GetUserPrinciPalNameByMailboxId(model.MailboxId);
            //------------------------- DATA SOURCE FOR DROPDOWNS -------------------------
            objResponse.EntityModel.UserNameAndTenentDomain = new ExgMailboxServiceClient().GetUserNameAndDomain(principalName, model.OrganizationId);
            objResponse.EntityModel.PrincipalName = principalName;

            objResponse.EntityModel.OrganizationId = model.OrganizationId;
            objResponse.EntityModel.Office365TenantDomains = new office365TenantDomainServiceClient().GetTenantDomainByOrganizationId(model.OrganizationId);
            objResponse.EntityModel.Office365DomainAndDisplayNames =
                new office365TenantDomainServiceClient().GetTenantDomainByOrganizationId(model.OrganizationId)
                    .Select(x => new Office365DomainAndDisplayNameModel
                    {
                        Office365DomainName = x.DomainName,
                        DisplayName = x.DomainName,
                        IsDefault = x.IsDefault
                    }).ToList();

            // FirstOrDefault followed by DomainName needs at least one tenant domain; with none
            // the property access throws a NullReferenceException.
            objResponse.EntityModel.UserPrincipalName = objResponse.EntityModel.Office365TenantDomains.FirstOrDefault().DomainName;
            //-----------------------------------------------------------------------------
            objResponse.EntityModel.OrganizationUnitCN =
                new exgOrgUnitServiceClient().GetUnitByGuid(model.OrganizationId, model.OrganizationUnit);
            objResponse.EntityModel.SGlobalUserAccounts =
                new ExgMailboxServiceClient().GetSGlobalUserAccount(model.OrganizationId)
                    .Select(x => new SGlobalUserAccountModel { DisplayName = x.UserName })
                    .ToList();

            objResponse.EntityModel.OrganizationUnitPath =
                new exgOrgUnitServiceClient().GetUnits(model.OrganizationId).ToList();

            objResponse.EntityModel.DatabaseCultures = new SelectList(new ExgMailboxServiceClient().GetAllSGlobalLanguages(), "LcidId",
                    "LcidDescription").ToList();

            objResponse.EntityModel.ExchangeServers = new exgServerServiceClient()
                    .GetExchangeServerReletedServerRolsByOrgId(model.OrganizationId,
                        (int) ExchangeServers.Mailbox).OrderBy(x => x.DisplayName)
                    .ToList();
            // The account type comes from TempData: Convert.ToInt32 of a missing Account_Type
            // gives 0, but a missing Account_TypeInfo makes ToString throw. Reading either entry
            // marks it for removal at the end of the request.
            objResponse.EntityModel.AcountType = new AcountType { 
            Id = Convert.ToInt32(TempData["Account_Type"]),
            Name = TempData["Account_TypeInfo"].ToString()
            };

            return View(objResponse);

        }

        [HttpGet]
        public ActionResult ChangeUserMailboxPassword(int userMailboxId)
        {
            ViewBag.MailboxId = userMailboxId;
            return View();
        }

        /// <summary>
        /// Passes the new password and the organization's MSOL id to the service and returns its
        /// result; without AllowGet this JSON is refused to GET requests.
        /// </summary>
        [HttpPost]
        public JsonResult ChangeUserMailboxPassword(int mailboxId, string newPassword, string organizationMSOLId)
        {
            var result = _exgMailboxServiceClient.ChangeMailboxPassword(mailboxId, newPassword, organizationMSOLId);
            return Json(new
            {
                ErrorMessage = result.ErrorMessage,
                StatusMessage = result.StatusMessage,
                Status = result.Status
            });
        }

        public ActionResult EditUserMailboxAdvancedProperties(int userMailboxId)
        {
            // Shows the advanced properties of the mailbox whose id arrives as userMailboxId.
            var objResponse = _exgMailboxServiceClient.GetMailboxAdvancedProperties(userMailboxId);
            return View(objResponse.EntityModel);
        }

        /// <summary>
        /// Status 0 and -2 redisplay the posted model with an error; any other status redirects to
        /// the edit page with the updated text.
        /// </summary>
        [HttpPost]
        public ActionResult SaveUserMailboxAdvancedProperties(UserMailboxAdvancedPropertiesModel updateExchangeAdvancedProperties)
        {
            if (ModelState.IsValid)
            {
                var objResult = _exgMailboxServiceClient
                    .UpdateExgMailboxAdvancedProperties(updateExchangeAdvancedProperties, WebSecurity.CurrentUserId, WebSecurity.CurrentUserName);

                switch (objResult.Status)
                {
                    case 0:
                        ViewBag.ErrorMessage = SiteKeys.OperationFailedMessage;
                        break;
                    case -2:
                        ViewBag.ErrorMessage = SiteKeys.AlreadyExistMessage;
                        break;
                    default:
                        TempData["InformationMessage"] = SiteKeys.UpdatedMessage;
                        return RedirectToAction("EditUserMailboxAdvancedProperties", new { userMailboxId = updateExchangeAdvancedProperties.MailboxId });
                }
            }
            return View("EditUserMailboxAdvancedProperties", updateExchangeAdvancedProperties);
        }


        #region "Email addresses"
        /// <summary>
        /// The address option shown is set to Override whatever is stored;
        /// ExchangeAddressPoloicyOption becomes true only when the stored policy option equals
        /// AddressesConfiguration.Policy.
        /// </summary>
        [HttpGet]
        public ActionResult EditUserMailboxEmailAddresses(int mailboxId)
        {          
            var exgMailboxResponse = _exgMailboxServiceClient.GetExgMailboxListTop(mailboxId);
            var listings = exgMailboxResponse.EntityModel;
            var existingemailaddresses =_exgMailboxServiceClient.GetExgMailboxEmailAddresses(mailboxId);

            listings.ExchangeAddressPoloicyOption = existingemailaddresses.EBasicProperty.EntityParentModel.UseEmailAddressPoloicy;
            listings.AddressOption = (int)AddressesConfiguration.Override;
            
            var model = new UserMailboxEmailAddressesModel
            {
                MailboxId = listings.MailboxId,
                OrganizationId = listings.OrganizationId,
                DisplayName = listings.DisplayName,
                OrganizationName = listings.OrganizationName,
                OrganizationMSOLId = listings.OrganizationMSOLId,
                PrimarySmtpAddress = listings.PrimarySmtpAddress,
                ExchangeAddressPoloicyOption = listings.ExchangeAddressPoloicyOption == (int)AddressesConfiguration.Policy,
                AddressOption = listings.AddressOption,
                IsUserMailbox = existingemailaddresses.EBasicProperty.EntityParentModel.IsUserMailbox
            };
            return View(model);
        }

        /// <summary>
        /// Builds the email address table. When the mailbox's top-level option equals 3 the table
        /// shows only policy-assigned addresses. Otherwise the smtp addresses are listed without
        /// duplicates, the first one marked primary, and under the Policy option the addresses in
        /// MailboxExistingAddressModel are flagged "Yes".
        /// </summary>
        public PartialViewResult ListUserMailboxEmailAddresses(int mailboxId)
        {
            var objResponseLists = _exgMailboxServiceClient.GetExgMailboxListTop(mailboxId);
            List<UserMailboxEmailAddressModel> objEmailAddressModels = new List<UserMailboxEmailAddressModel>();

            if (3 == objResponseLists.EntityModel.ExchangeAddressPoloicyOption)
            {

                // Each policy address becomes a row whose key and addressPolicies are both the
                // address; an empty list gives an empty table.
                List<string> lsAddressPolicies =
                    _exgMailboxServiceClient.GetEmailAddressPolicyAssignedEmailAddress(mailboxId);
                if (lsAddressPolicies.Count != 0)
                {
                    lsAddressPolicies.ForEach(p => objEmailAddressModels.Add(
                        new UserMailboxEmailAddressModel
                        {
                            key = p,
                            addressPolicies = p
                        }));


                }
                return PartialView("_listEmailAddresses", objEmailAddressModels);
            }
            // The mailbox's addresses with their types; the primary address defaults to the basic
            // property's PrimarySmtpAddress.
            var objResponse = _exgMailboxServiceClient.GetExgMailboxEmailAddresses(mailboxId);
            var ehsAddresses = new List<string>();
            var primarySmtpAddress = objResponse.EBasicProperty.EntityProperty.PrimarySmtpAddress;

            // The switch is on the constant 3, so only the case whose AddressesConfiguration value
            // equals 3 runs, and CanNotOverrideEMailAddress stays unset when none does.
            switch (3)
            {
                case (int)AddressesConfiguration.Inherit:
                    ViewBag.CanNotOverrideEMailAddress = true;

                    if (objResponseLists.EntityModel.EntityParentModel.ExchangeAddressPoloicyOption ==
                        (int) AddressesConfiguration.Policy)
                    {
                        primarySmtpAddress = objResponseLists.EntityModel.PrimarySmtpAddress;

                        ehsAddresses = new List<string>();
                        var primarySmtpAddresses =
                            _exgMailboxServiceClient.GetAssignedEmailAddressInheritEmailAddress(mailboxId);

                        if (null != primarySmtpAddresses)
                        {
                            // More than three inherited addresses are cut to the first three plus
                            // "...", e.g. five addresses give a, b, c, "..."; three or fewer are
                            // used as they are.
                            if (primarySmtpAddresses.Count > 3)
                            {
                                ehsAddresses.Add(primarySmtpAddresses[0]);
                                ehsAddresses.Add(primarySmtpAddresses[1]);
                                ehsAddresses.Add(primarySmtpAddresses[2]);
                                ehsAddresses.Add("...");
                            }
                            else
                            {
                                ehsAddresses = primarySmtpAddresses;
                            }
                        }
                    }
                    break;
                case (int)AddressesConfiguration.Override:
                    ViewBag.CanNotOverrideEMailAddress = false;
                    break;
                case (int)AddressesConfiguration.Policy:
                    ViewBag.CanNotOverrideEMailAddress = true;
                    break;
            }


      


            // Only entries whose addressType is exactly "smtp" are kept; the comparison is ordinal
            // and case-sensitive, so an "SMTP" entry is left out.
            var emailAddresses = objResponse.EntityModel.EmailAddresses
                .Where(x => x.addressType == "smtp").Select(x => x.emailAddress).ToList();

          
           var ec= objResponse.EntityModel.EntityParentModel;

            // With no smtp address and an option other than Policy, the primary address is added
            // so the table has at least one row.
            if (emailAddresses.Count < 1 && (ec.EmailAddressPolicyOption != (int)AddressesConfiguration.Policy))
            {
                emailAddresses.Add(primarySmtpAddress);
            }
         

            // Rows start with addressPolicies "No"; the block below switches some of them to
            // "Yes".
            var oCustomeFilterModels = ListMyTableEmailAdderssModel(objResponse.EntityModel.EBasicProperty.OrganizationMSOLId,
                emailAddresses);

        if (null != objResponse.MailboxExistingAddressModel)
        {
            if (objResponse.EntityModel.ExchangeAddressPoloicyOption == (int)AddressesConfiguration.Policy)
            {
                oCustomeFilterModels.Where(x => x.addressPolicies == "Yes").ToList().ForEach(p => p.addressPolicies = "Yes");

                if (objResponse.MailboxExistingAddressModel.Count > 0)
                {
                    // Under the Policy option, a row whose address appears in
                    // MailboxExistingAddressModel is flagged "Yes".
                    oCustomeFilterModels.Where(x => objResponse.MailboxExistingAddressModel.Contains(x.emailAddress))
                        .ToList()
                        .ForEach(p => p.addressPolicies = "Yes");

                }
            }
        };

        return PartialView("_listEmailAddresses", oCustomeFilterModels);
        }

        /// <summary>
        /// Adds an address to the mailbox through the service; requires an antiforgery token and
        /// the add right, and returns the service's three result fields with GET allowed.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [ValidateRights("ExgMailbox-AddExgMailbox", PermissionActions.Alert)]
        public JsonResult AddUserMailboxEmailAddresses(int userMailboxId, string emailaddress,string organizationMSOLId = "")
        {
            var result = _exgMailboxServiceClient.AddMailMailboxEmailAddress(emailaddress, userMailboxId,organizationMSOLId);
            return Json(new
            {
                ErrorMessage = result.ErrorMessage,
                StatusMessage = result.StatusMessage,
                Status= result.Status
                

            }, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Removes one address from the mailbox through the service, with the same token, right and
        /// reply as the add.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [ValidateRights("ExgMailbox-AddExgMailbox", PermissionActions.Alert)]
        public JsonResult DeleteUserMailboxEmailAddresses(int userMailboxId, string emailaddress,string organizationMSOLId = "")
        {
            var result = _exgMailboxServiceClient.DeleteMailMailboxEmailAddress(emailaddress, userMailboxId,organizationMSOLId);
            return Json(new
            {
                ErrorMessage = result.ErrorMessage,
                StatusMessage = result.StatusMessage,
                Status= result.Status
            }, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Makes the given address the mailbox's primary one, with the same token, right and reply
        /// as the add.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [ValidateRights("ExgMailbox-AddExgMailbox", PermissionActions.Alert)]
        public JsonResult SetPrimaryEmailAddresses(int userMailboxId, string emailaddress, string organizationMSOLId = "")
        {
            var result = _exgMailboxServiceClient.SetMailMailboxEmailAddress(emailaddress, userMailboxId, organizationMSOLId);
            return Json(new
            {
                ErrorMessage = result.ErrorMessage,
                StatusMessage = result.StatusMessage,
                Status=result.Status
            }, JsonRequestBehavior.AllowGet);
        }

        #endregion

        #region "Mailbox Delegation"

        /// <summary>
        /// Lists delegates read with type argument 0; each row keeps the delegate's display name,
        /// recipient type, SMTP address in UserTSendAsRight and mailbox id in Guid.
        /// </summary>
        [HttpGet]
        public ActionResult UserMailboxSendOnBehalf(int mailboxId)
        {
            List<UserMailboxRecipientsModel> lstmailboxrecipients = new List<UserMailboxRecipientsModel>();
            var existingmailopbehalfrecipients = _exgMailboxServiceClient.GetExgMailboxesWithDelegatesType(mailboxId, 0);
            foreach (var item in existingmailopbehalfrecipients)
            {
                UserMailboxRecipientsModel mailbdl = new UserMailboxRecipientsModel();
                mailbdl.UserDisplayName = item.Permissons.DisplayName;
                mailbdl.UserType = item.Permissons.RecipientTypeDetails;
                mailbdl.UserTSendAsRight = item.Permissons.SMTPAddress;
                mailbdl.Guid = item.Permissons.UserMailboxId;
                lstmailboxrecipients.Add(mailbdl);
            }
            return View(lstmailboxrecipients);
        }

        /// <summary>
        /// Sets send-on-behalf delegates and then rereads the list with type argument 0 before
        /// looking at the status, so a failed save shows the list as it now stands; success renders
        /// ChangeManageClientPermission with FormId "1".
        /// </summary>
        [HttpPost]
        public ActionResult SaveUserMailboxSendOnBehalf(UserMailboxRecipientsModel userMailboxRecipients)
        {
            var result = _exgMailboxServiceClient.SetExgMailboxDelegates(userMailboxRecipients, (int)DelegatesType.MailboxSendOnBehalf);
            var existingmailopbehalfrecipients = _exgMailboxServiceClient.GetExgMailboxesWithDelegatesType(userMailboxRecipients.Guid, 0);
            userMailboxRecipients.FormId = "1";
            switch (result.Status)
            {
                case 0:
                    ViewBag.ErrorMessage = SiteKeys.OperationFailedMessage;
                    break;
                case -2:
                    ViewBag.ErrorMessage = SiteKeys.AlreadyExistMessage;
                    break;
                default:
                    ViewBag.SuccessMessage = SiteKeys.UpdatedMessage;
                    return View("ChangeManageClientPermission", userMailboxRecipients);
            }

            return View("UserMailboxSendOnBehalf", existingmailopbehalfrecipients.ToList());
        }

        /// <summary>
        /// Shows the distribution and dynamic distribution lists linked to the mailbox.
        /// </summary>
        public ActionResult EditUserMailboxMemberShip(int userMailboxId)
        {
            var existingmailboxgrouplists = _exgMailboxServiceClient.GetExchangeMailBoxDLAndDynamicDLLinks(userMailboxId);
            return View(existingmailboxgrouplists);
        }
        /// <summary>
        /// Returns the matching lists in the legacy DataTables server-side shape: both totals come
        /// from TotalCount and sEcho is the fixed 3. Without AllowGet a GET request is refused.
        /// </summary>
        public ActionResult ListAllDistributionLists(ExchangeMemberShipSearchModel searchModel)
        {
            var exmbmemberships = _exgMailboxServiceClient.SearchExchangeDL(searchModel);
            return Json(new
            {
                aaData = exmbmemberships,
                iTotalRecords = exmbmemberships.TotalCount,
                iTotalDisplayRecords = exmbmemberships.TotalCount,
                sEcho = 3
            });
        }
        /// <summary>
        /// Membership save: 0 shows the model's ErrorDesc or the generic failure, 3 and 2 ask for
        /// admin or owner roles, -2 means it already exists, and any other value succeeds and
        /// redirects to the GET. The list is read before the redirect decision, so it is fetched on
        /// success as well.
        /// </summary>
        [HttpPost]
        public ActionResult EditUserMailboxMemberShip(ExchangeMemberShipModel userMailboxMembership)
        {
            int resultFlag = 0;
            var objResult = _exgMailboxServiceClient.SaveMailMailboxMemberShip(userMailboxMembership);
            switch (objResult)
            {
                case 0:
                    ViewBag.ErrorMessage = userMailboxMembership.ErrorDesc ?? SiteKeys.OperationFailedMessage;
                    break;
                case 3:
                    ViewBag.ErrorMessage = SiteKeys.NeedAdmintoveruleMessage;
                    break;
                case 2:
                    ViewBag.ErrorMessage = SiteKeys.NeedOwnerroleMessage;
                    break;
                case -2:
                    ViewBag.ErrorMessage = SiteKeys.AlreadyExistMessage;
                    break;
                default:
                    TempData["InformationMessage"] = SiteKeys.UpdatedMessage;
                    resultFlag = 1;
                    break;
            }
            var existingmailboxgrouplists = _exgMailboxServiceClient.GetExchangeMailBoxDLAndDynamicDLLinks(userMailboxMembership.GroupMailboxId);
            if (resultFlag > 0)
                return RedirectToAction("EditUserMailboxMemberShip", new { userMailboxId = userMailboxMembership.GroupMailboxId });
            return View(existingmailboxgrouplists);

        }
        #endregion

        #region "Mailbox setup"
        /// <summary>
        /// Refuses the settings page when the mailbox has no plan rights, or when it has them,
        /// GetExgMailboxSettingRight is false and the user holds Org.AddMailboxPlan. All other
        /// cases show the general settings, so a user without that role is not stopped by a false
        /// setting right.
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult EditUserMailboxSettings(int mailboxId)
        {
            if ((new ExgMailboxServiceClient().GetSGlobalMailboxPlanRights(mailboxId) == false))
            {
                ViewBag.AcsessRightsSettingLimit = true;
                TempData["ErrorMessage"] = Resources.SharedResource.ResourceManager.GetString("NoMailboxPlanMessage");
                return View("_denied");
            }

            else if ((new ExgMailboxServiceClient().GetSGlobalMailboxPlanRights(mailboxId) == true)
                && (new ExgMailboxServiceClient().GetExgMailboxSettingRight(mailboxId)==false) 
                && (WebSecurity.GetCustomRoles(ViewBag.OrganizationId).Contains("Org.AddMailboxPlan")))
            {
                ViewBag.AcsessRightsSettingLimit = true;
                TempData["ErrorMessage"] = Resources.SharedResource.ResourceManager.GetString("NoAccessRightsMessage");
                return View("_denied");
            }

            else
            {
                // The settings page reuses the general setting model that
                // EditUserMailboxGeneralProperties shows.
                var objResponse = _exgMailboxServiceClient.GetMailboxGeneralSetting(mailboxId);
                return View(objResponse.EntityModel);
            }

         
        }
        [HttpGet]
        public ActionResult UserMailboxAcceptedSenders(int mailboxId)
        {
            // Accepted senders; each row shows the sender's SMTP address as its display name and
            // carries FormId "1".
            var senders = _exgMailboxServiceClient.GetExgMailboxesWithSenders(mailboxId, (int)Senders.Acceptedsenders);
            var lstOrgRecipients = new List<UserMailboxRecipientsModel>();
            senders.ForEach(x => lstOrgRecipients.Add(
                new UserMailboxRecipientsModel
                {
                    FormId = "1",
                    Guid = x.Permissons.UserMailboxId,
                    UserType = x.Permissons.RecipientTypeDetails,
                    UserDisplayName = x.Permissons.SMTPAddress
                }));
            return View(lstOrgRecipients);
        }
        /// <summary>
        /// Saves the accepted senders and rereads them; failure redisplays with the reread list,
        /// success renders ChangeManageClientPermission with the posted model.
        /// </summary>
        [HttpPost]
         public ActionResult SaveUserMailboxAcceptedSenders(UserMailboxRecipientsModel userMailboxAcceptedSender)
        {
            var result = _exgMailboxServiceClient.SetExgMailboxSenders(userMailboxAcceptedSender, (int)Senders.Acceptedsenders);
            var senders = _exgMailboxServiceClient.GetExgMailboxesWithSenders(userMailboxAcceptedSender.Guid, (int)Senders.Acceptedsenders);
            switch (result.Status)
            {
                case 0:
                    ViewBag.ErrorMessage = SiteKeys.OperationFailedMessage;
                    break;
                case -2:
                    ViewBag.ErrorMessage = SiteKeys.AlreadyExistMessage;
                    break;
                default:
                    ViewBag.SuccessMessage = SiteKeys.UpdatedMessage;
                    return View("ChangeManageClientPermission", userMailboxAcceptedSender);
            }
            return View("UserMailboxAcceptedSenders", senders);
        }

        /// <summary>
        /// Rejected senders use the accepted senders view and row mapping; only the Senders value
        /// differs.
        /// </summary>
        public ActionResult UserMailboxRejectedSenders(int mailboxId)
        {
            var senders = _exgMailboxServiceClient.GetExgMailboxesWithSenders(mailboxId, (int)Senders.RejectedSenders);
            var lstOrgRecipients = new List<UserMailboxRecipientsModel>();
            senders.ForEach(x => lstOrgRecipients.Add(
                new UserMailboxRecipientsModel
                {
                    FormId = "1",
                    Guid = x.Permissons.UserMailboxId,
                    UserType = x.Permissons.RecipientTypeDetails,
                    UserDisplayName = x.Permissons.SMTPAddress
                }));
            return View("UserMailboxAcceptedSenders", lstOrgRecipients);
        }

        /// <summary>
        /// Same flow as the accepted senders save, with Senders.RejectedSenders for both the write
        /// and the reread.
        /// </summary>
        [HttpPost]
        public ActionResult SaveUserMailboxRejectedSenders(UserMailboxRecipientsModel userMailboxAcceptedSender)
        {
            var result = _exgMailboxServiceClient.SetExgMailboxSenders(userMailboxAcceptedSender, (int)Senders.RejectedSenders);
            var senders = _exgMailboxServiceClient.GetExgMailboxesWithSenders(userMailboxAcceptedSender.Guid,(int)Senders.RejectedSenders);
            switch (result.Status)
            {
                case 0:
                    ViewBag.ErrorMessage = SiteKeys.OperationFailedMessage;
                    break;
                case -2:
                    ViewBag.ErrorMessage = SiteKeys.AlreadyExistMessage;
                    break;
                default:
                    ViewBag.SuccessMessage = SiteKeys.UpdatedMessage;
                    return View("ChangeManageClientPermission", userMailboxAcceptedSender);
            }
            return View("UserMailboxAcceptedSenders", senders);
        }



        /// <summary>
        /// Send As delegates, shown in the accepted senders view with the same row mapping.
        /// </summary>
        [HttpGet]
        public ActionResult UserMailboxSendAsPermission(int mailboxId)
        {
            var sendas = _exgMailboxServiceClient.GetExgMailboxesWithDelegatesType(mailboxId,
              (int)DelegatesType.MailboxSendAs);
            var lstOrgRecipients = new List<UserMailboxRecipientsModel>();
            sendas.ForEach(x => lstOrgRecipients.Add(
                new UserMailboxRecipientsModel
                {
                    FormId = "1",
                    Guid = x.Permissons.UserMailboxId,
                    UserType = x.Permissons.RecipientTypeDetails,
                    UserDisplayName = x.Permissons.SMTPAddress
                }));
            return View("UserMailboxAcceptedSenders", lstOrgRecipients);
        }

        /// <summary>
        /// Saves the Send As delegates and rereads them; failure redisplays the reread list in the
        /// accepted senders view.
        /// </summary>
        [HttpPost]
        public ActionResult SaveUserMailboxSendAsPermission(UserMailboxRecipientsModel userMailboxRecipients)
        {
            var result = _exgMailboxServiceClient.SetExgMailboxDelegates(userMailboxRecipients,
                (int)DelegatesType.MailboxSendAs);
            var existingsendaspermissions = _exgMailboxServiceClient.GetExgMailboxesWithDelegatesType(userMailboxRecipients.Guid, (int)DelegatesType.MailboxSendAs);

            switch (result.Status)
            {
                case 0:
                    ViewBag.ErrorMessage = SiteKeys.OperationFailedMessage;
                    break;
                case -2:
                    ViewBag.ErrorMessage = SiteKeys.AlreadyExistMessage;
                    break;
                default:
                    ViewBag.SuccessMessage = SiteKeys.UpdatedMessage;
                    return View("ChangeManageClientPermission", userMailboxRecipients);
            }
            return View("UserMailboxAcceptedSenders", existingsendaspermissions);
        }
        /// <summary>
        /// Full access delegates; each row also carries the AutoMapping setting in
        /// UserMailboxPermisson.
        /// </summary>
        [HttpGet]
        public ActionResult UserMailboxFullAccessPermissions(int mailboxId)
        {
            var lstfullaccess = _exgMailboxServiceClient.GetExgMailboxesWithDelegatesType(mailboxId, (int)DelegatesType.MailboxFullAccess);
            var lstFulaccessrecipients = new List<UserMailboxRecipientsModel>();
            lstfullaccess.ForEach(x => lstFulaccessrecipients.Add(
                new UserMailboxRecipientsModel
                {
                    FormId = "1",
                    Guid = x.Permissons.UserMailboxId,
                    UserType = x.Permissons.RecipientTypeDetails,
                    UserDisplayName = x.Permissons.SMTPAddress,
                    UserMailboxPermisson = x.Permissons.AutoMapping
                }));
            return View(lstFulaccessrecipients);
        }

        [HttpPost]
        public ActionResult SaveUserMailboxFullAccessPermissions(UserMailboxRecipientsModel userMailboxRecipients)
        {
          
            // The reread list is mapped to rows before the status switch, so a failed save can
            // redisplay it in the full access view.
            var result = _exgMailboxServiceClient.SetExgMailboxDelegates(userMailboxRecipients, (int)DelegatesType.MailboxFullAccess);
            var lstExistingfullaccess = new List<UserMailboxRecipientsModel>();
            var existingfullaccess = _exgMailboxServiceClient.GetExgMailboxesWithDelegatesType(userMailboxRecipients.Guid, (int)DelegatesType.MailboxFullAccess);


            existingfullaccess.ForEach(x =>
                lstExistingfullaccess.Add(
                new UserMailboxRecipientsModel
                {
                    FormId = "1",
                    Guid = x.Permissons.UserMailboxId,
                    UserType = x.Permissons.RecipientTypeDetails,
                    UserDisplayName = x.Permissons.SMTPAddress,
                    UserMailboxPermisson=x.Permissons.AutoMapping
                }));
            switch (result.Status)
            {
                case 0:
                    ViewBag.ErrorMessage = SiteKeys.OperationFailedMessage;
                    break;
                case -2:
                    ViewBag.ErrorMessage = SiteKeys.AlreadyExistMessage;
                    break;
                default:
                    ViewBag.SuccessMessage = SiteKeys.UpdatedMessage;
                    return View("ChangeManageClientPermission", userMailboxRecipients);
            }
            return View("UserMailboxFullAccessPermissions", lstExistingfullaccess);
        }
        /// <summary>
        /// Forwarding shows only the first forwarding entry. ExchangeAddressPoloicyOption serves as
        /// the forwarding-on flag, true when any entry exists, and ForwardingAddressPoloicyOption
        /// carries whether mail is also delivered to the mailbox.
        /// </summary>
        [HttpGet]
        public ActionResult UserMailboxEmailForwarding(int mailboxId)
        {
            var existingforwardingaddress = _exgMailboxServiceClient.GetExgMailboxesWithDelegatesType(mailboxId, (int)DelegatesType.Forwardingaddress);
            UserMailboxRecipientsModel listmailboxrecipient = new UserMailboxRecipientsModel();
            listmailboxrecipient.Guid = mailboxId;
            listmailboxrecipient.ExchangeAddressPoloicyOption = false;
            if (existingforwardingaddress.Count > 0)
            {
                var forwardingaddress = existingforwardingaddress.FirstOrDefault();
                listmailboxrecipient.ExchangeAddressPoloicyOption = true;
                listmailboxrecipient.ForwardingAddressPoloicyOption = forwardingaddress.Permissons.DeliverToMailboxAndForward;
                listmailboxrecipient.EmailAddress = forwardingaddress.Permissons.SMTPAddress;
            }
            return View(listmailboxrecipient);
        }

        /// <summary>
        /// Failure redisplays the posted model, not the reread entries.
        /// </summary>
        [HttpPost]
        public ActionResult SaveUserMailboxEmailForwarding(UserMailboxRecipientsModel usermailboxEmailForwardModel)
        {
            var result = _exgMailboxServiceClient.SetExgMailboxForwardingRecipients(usermailboxEmailForwardModel,
                (int)DelegatesType.Forwardingaddress);

            var existingforwardingaddress = _exgMailboxServiceClient.GetExgMailboxesWithDelegatesType(usermailboxEmailForwardModel.Guid, (int)DelegatesType.Forwardingaddress);
            switch (result.Status)
            {
                case 0:
                    ViewBag.ErrorMessage = SiteKeys.OperationFailedMessage;
                    break;
                case -2:
                    ViewBag.ErrorMessage = SiteKeys.AlreadyExistMessage;
                    break;
                default:
                    ViewBag.SuccessMessage = SiteKeys.UpdatedMessage;
                    return View("ChangeManageClientPermission", usermailboxEmailForwardModel);
            }

            return View("UserMailboxEmailForwarding", usermailboxEmailForwardModel);
        }

        /// <summary>
        /// Loads the out-of-office model and renders its EntityModel with the forwarding view's
        /// name.
        /// </summary>
        [HttpGet]
        public ActionResult GetMailboxAutoReplySettings(int mailboxId)
        {
            var oResult = _exgMailboxServiceClient.GetPropertySearchValue(this.ControllerContext, 0);
            var exchangeMailboxOutOfOfficeModel = _exgMailboxServiceClient.EditExgMailboxOutOfOffice(mailboxId);
            return View("UserMailboxEmailForwarding", exchangeMailboxOutOfOfficeModel.EntityModel);
        }
        /// <summary>
        /// Saves the out-of-office settings; failure renders the service's returned model with the
        /// forwarding view's name.
        /// </summary>
        [HttpPost]
        public ActionResult SetMailboxAutoReplySettings(ExchangeMailboxOutOfOfficeModel outOfOfficeModel)
        {
            var result = _exgMailboxServiceClient.EditExgMailboxOutOfOffice(outOfOfficeModel);
            switch (result.Status)
            {
                case 0:
                    ViewBag.ErrorMessage = SiteKeys.OperationFailedMessage;
                    break;
                case -2:
                    ViewBag.ErrorMessage = SiteKeys.AlreadyExistMessage;
                    break;
                default:
                    ViewBag.SuccessMessage = SiteKeys.UpdatedMessage;
                    return View("ChangeManageClientPermission", outOfOfficeModel);
            }
            return View("UserMailboxEmailForwarding", result.EntityModel);
        }



        #endregion




        /*
         * this method is used for Getting Organization list
         */

        public JsonResult ListOrganizations(bool office365Only=false)
        {
            // Organizations the signed-in user can see; office365Only keeps those marked
            // IsOffice365, and the SelectList uses the organization id as value and the tenant
            // name as text.
            var organizationList = new officeOrganizationServiceClient().GetAllOrganizations(LoginUser.UserId).ToList();
            var organizations = new SelectList
                (!office365Only ? organizationList : organizationList.Where(x => x.IsOffice365), "OrgListofficeOrganizationId", "OrgListTenantName");

            return new JsonResult()
            {
                Data = organizations,
                JsonRequestBehavior = JsonRequestBehavior.AllowGet
            };
        }
        public JsonResult GetFilter()
        {
            var lists = new List<FilterType>();
            // A one-entry filter list: id 0 with the text "Display name".
            lists.Add(new FilterType { Id = 0, Name = "Display name" });
            return new JsonResult()
            {
                Data = new SelectList(lists,
                    "Id", "Name"),
                JsonRequestBehavior = JsonRequestBehavior.AllowGet
            };
        }


        public JsonResult GetRecipientType()
        {
          
            // Mailbox plan types as a SelectList with TypeId as value and DisplayName as text,
            // returned even to GET requests.
            return new JsonResult()
            {
                Data = new SelectList(new ExgMailboxServiceClient().GetAllSMailboxPlanTypes(),
                    "TypeId", "DisplayName"),
                JsonRequestBehavior = JsonRequestBehavior.AllowGet
            };
        }


        #region Bulkedit 14-jan

        /// <summary>
        /// Builds the bulk form with the same kinds of data as AddMailbox, but with Bulk-role
        /// servers keyed by the organization's own id and domain descriptions as display text;
        /// ViewBag.MSOL carries the MSOL organization id.
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddBulkMailboxes(int organizationId)
        {
            var organization = new officeOrganizationServiceClient().GetofficeOrganization(organizationId);
            ViewBag.MSOL = organization.OrgListMSOLOrganizationId;

            var mailbox = new ExgBulkMailboxesModel
            {
                OrganizationId = organizationId,
                OrganizationName = organization.OrgListTenantName,
                Office365OrganizationMSOLId = organization.OrgListMSOLOrganizationId,
                Office365TenantDomains = new office365TenantDomainServiceClient().GetTenantDomainByOrganizationId(organizationId),
                ExchangeServers = new exgServerServiceClient().GetExchangeServerReletedServerRolsByOrgId(organization.OrgListofficeOrganizationId, (int)ExchangeServers.Bulk).OrderBy(x => x.DisplayName).ToList(),
                ExchangeServerRoles = new entityTypeServiceClient().GetExchangeServerRolesValidator(organization.OrgListofficeOrganizationId, (int)ExchangeServers.Bulk),
                OrganizationunitPath = new exgOrgUnitServiceClient().GetUnits(organization.OrgListofficeOrganizationId).ToList(),
                SGlobalUserAccounts = new SelectList(new ExgMailboxServiceClient().GetSGlobalUserAccount(organizationId), "UserMailboxId", "UserName").ToList(),
                Office365DomainAndDisplayNames = new office365TenantDomainServiceClient().GetTenantDomainByOrganizationId(organizationId).Select(x => new Office365DomainAndDisplayNameModel
                {
                    Office365DomainName = x.DomainName,
                    DisplayName = x.DomainDescription,
                    IsDefault = x.IsDefault
                }).ToList(),
                DatabaseCultures = new SelectList(new ExgMailboxServiceClient().GetAllSGlobalLanguages(), "LcidId", "LcidDescription").ToList()
            };
            // Single requires exactly one default tenant domain; none or more than one throws
            // InvalidOperationException.
            mailbox.UserPrincipalName = mailbox.Office365DomainAndDisplayNames.Single(x => x.IsDefault).Office365DomainName;
            return View(mailbox);
        }

        /// <summary>
        /// Reads the first uploaded file with Excel through COM and returns its data rows as
        /// delimited records in JSON. The file is saved under a random temp name that keeps its
        /// extension, read from row 2 to the last used row, then closed, Excel is quit and the temp
        /// file deleted. Rows become first valid ("True"), too long ("Data No"), duplicate
        /// ("Duplicate Email Id") or later ("True") records.
        /// </summary>
        [LayoutInjecter(Layouts.Browse)]
        public ActionResult BrowseCSVFile(int organizationId)
        {
            dynamic StrMessage = "";
            string existingRecipients = "";
            var file = Request.Files;

            // Only file[0] is read, so a request without an upload throws here; the "N" format
            // gives 32 hex digits without dashes.
            var uploadPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + Path.GetExtension(file[0].FileName));
            file[0].SaveAs(uploadPath);

            var xlsApplication = new Microsoft.Office.Interop.Excel.Application();
            var xlsWorkBooks = xlsApplication.Workbooks.Open(uploadPath);
            Microsoft.Office.Interop.Excel.Sheets sheets = xlsWorkBooks.Worksheets;
            Microsoft.Office.Interop.Excel.Worksheet worksheet2 = (Microsoft.Office.Interop.Excel.Worksheet)sheets.get_Item(1);
            // The first worksheet's used range; row and column numbers below are counted from 1 as
            // COM uses them.
            Microsoft.Office.Interop.Excel.Range range = worksheet2.UsedRange;

            int noOfRows = 0;
            try
            {
                // A failure reading the row count is swallowed and leaves 0, so the loop does no
                // work and an empty data string is returned.
                noOfRows = worksheet2.UsedRange.Rows.Count;
            }
            catch (Exception ex) { }
            


            // Row 1 is skipped as the header; rCnt is the sheet's row number and is written at the
            // front and end of each record.
            for (int rCnt = 2; rCnt <= noOfRows; rCnt++)
            {
                string newNumber = RandomNumber(3);
                string o = "";
              

                // existingRecipients holds each accepted address after a "*"; while it is empty a
                // row must meet every length limit: columns 1 to 4 under 64, 5 under 512, 7 under
                // 4, 8 under 1024 and 9 under 7. Once one row is accepted, later rows go to the
                // else branch, where only the duplicate test is applied.
                if ((existingRecipients.Count()== 0) && (len(worksheet2.Cells.Rows[rCnt].Cells[1].Value2) < 64)
                    && (len(worksheet2.Cells.Rows[rCnt].Cells[2].Value2) < 64)
                    && (len(worksheet2.Cells.Rows[rCnt].Cells[3].Value2) < 64)
                    && (len(worksheet2.Cells.Rows[rCnt].Cells[4].Value2) < 64)
                    && (len(worksheet2.Cells.Rows[rCnt].Cells[5].Value2) < 512) && (len(worksheet2.Cells.Rows[rCnt].Cells[7].Value2) < 4)
                    && (len(worksheet2.Cells.Rows[rCnt].Cells[8].Value2) < 1024) && (len(worksheet2.Cells.Rows[rCnt].Cells[9].Value2) < 7)) 
                    	
                {	
                    existingRecipients = existingRecipients + "*" + worksheet2.Cells.Rows[rCnt].Cells[2].Value2;

                    // added for archive
                    if ((len(worksheet2.Cells.Rows[rCnt].Cells[10].Value2) > 0) &&
                        (bool.Parse(worksheet2.Cells.Rows[rCnt].Cells[10].Value2) == true))
                    {
                        o = worksheet2.Cells.Rows[rCnt].Cells[2].Value2.Substring(0, worksheet2.Cells.Rows[rCnt].Cells[2].Value2.IndexOf("@")) + "Archive" + newNumber + "@" +
                        worksheet2.Cells.Rows[rCnt].Cells[2].Value2.Substring(worksheet2.Cells.Rows[rCnt].Cells[2].Value2.IndexOf("@") + 1);
                    }

                    // A True record: "<row>: True", columns 1 to 9, column 10 or "false", the
                    // archive address, column 11 or "false", the day of week of column 12 read as
                    // an OLE Automation date (0 for Sunday) or of today, "false", today's short
                    // date twice and the row number; each field follows ",@@@" and the record ends
                    // with "@@@@".
                    StrMessage = StrMessage + rCnt + ": True" + ",@@@" +
                        worksheet2.Cells.Rows[rCnt].Cells[1].Value2 + ",@@@" + worksheet2.Cells.Rows[rCnt].Cells[2].Value2 + ",@@@"
                        + worksheet2.Cells.Rows[rCnt].Cells[3].Value2 + ",@@@" + worksheet2.Cells.Rows[rCnt].Cells[4].Value2 + ",@@@" + worksheet2.Cells.Rows[rCnt].Cells[5].Value2
                        + ",@@@" + worksheet2.Cells.Rows[rCnt].Cells[6].Value2 + ",@@@" + worksheet2.Cells.Rows[rCnt].Cells[7].Value2 + ",@@@" + worksheet2.Cells.Rows[rCnt].Cells[8].Value2
                        + ",@@@" + worksheet2.Cells.Rows[rCnt].Cells[9].Value2 + ",@@@" + (len(worksheet2.Cells.Rows[rCnt].Cells[10].Value2.ToUpper()) > 0 ? worksheet2.Cells.Rows[rCnt].Cells[10].Value2 : "false") +
                        ",@@@" + o + ",@@@" + (len(worksheet2.Cells.Rows[rCnt].Cells[11].Value2.ToUpper()) > 0 ? worksheet2.Cells.Rows[rCnt].Cells[11].Value2 : "false") +
                        ",@@@" + (len(worksheet2.Cells.Rows[rCnt].Cells[12].Value2.ToUpper()) > 0 ? (int)DateTime.FromOADate(Convert.ToDouble(worksheet2.Cells.Rows[rCnt].Cells[12].Value2)).DayOfWeek: (int)DateTime.Now.DayOfWeek) +
                        ",@@@false" + ",@@@" + DateTime.Now.ToShortDateString() + ",@@@" + DateTime.Now.ToShortDateString() + ",@@@" + rCnt + "@@@@";
                }
                else
                {
                     // Count() here counts the string's characters, so any accepted address makes
                     // it non-zero.
                     if (existingRecipients.Count() > 0)
                    {
                        // Splitting on "*" gives a leading empty entry and the accepted addresses;
                        // an exact, case-sensitive match on column 2 marks a duplicate.
                        if (existingRecipients.Split('*').Contains((string)worksheet2.Cells.Rows[rCnt].Cells[2].Value2) == true)
                        {
                            // Duplicate and Data No records have no archive address field, so from
                            // field 11 onward their fields sit one place earlier than in a True
                            // record.
                            StrMessage = StrMessage + rCnt + ": Duplicate Email Id" + ",@@@" +
                        worksheet2.Cells.Rows[rCnt].Cells[1].Value2 + ",@@@" + worksheet2.Cells.Rows[rCnt].Cells[2].Value2 + ",@@@"
                        + worksheet2.Cells.Rows[rCnt].Cells[3].Value2 + ",@@@" + worksheet2.Cells.Rows[rCnt].Cells[4].Value2 + ",@@@" + worksheet2.Cells.Rows[rCnt].Cells[5].Value2
                        + ",@@@" + worksheet2.Cells.Rows[rCnt].Cells[6].Value2 + ",@@@" + worksheet2.Cells.Rows[rCnt].Cells[7].Value2 +
                        ",@@@" + worksheet2.Cells.Rows[rCnt].Cells[8].Value2
                        + ",@@@" + worksheet2.Cells.Rows[rCnt].Cells[9].Value2 + ",@@@" + (len(worksheet2.Cells.Rows[rCnt].Cells[10].Value2.ToUpper()) > 0 ? worksheet2.Cells.Rows[rCnt].Cells[10].Value2 : "false") +
                        ",@@@" + (len(worksheet2.Cells.Rows[rCnt].Cells[11].Value2.ToUpper()) > 0 ? worksheet2.Cells.Rows[rCnt].Cells[11].Value2 : "false") +
                        ",@@@" + (len(worksheet2.Cells.Rows[rCnt].Cells[12].Value2.ToUpper()) > 0 ? (int)DateTime.FromOADate(Convert.ToDouble(worksheet2.Cells.Rows[rCnt].Cells[12].Value2)).DayOfWeek: (int)DateTime.Now.DayOfWeek) +
                        ",@@@false" + ",@@@" + DateTime.Now.ToShortDateString() + ",@@@" + DateTime.Now.ToShortDateString() + ",@@@" + rCnt + "@@@@";

                        }
                        else
                        {
                            // A new address is accepted without the length limits and gets the
                            // same archive address and True record as the first row.
                            existingRecipients = existingRecipients + "*" + worksheet2.Cells.Rows[rCnt].Cells[2].Value2;


                            // added for archive
                            if ((len(worksheet2.Cells.Rows[rCnt].Cells[10].Value2) > 0) &&
                                (bool.Parse(worksheet2.Cells.Rows[rCnt].Cells[10].Value2) == true))
                            {
                                o = worksheet2.Cells.Rows[rCnt].Cells[2].Value2.Substring(0, worksheet2.Cells.Rows[rCnt].Cells[2].Value2.IndexOf("@")) + "Archive" + newNumber + "@" +
                                worksheet2.Cells.Rows[rCnt].Cells[2].Value2.Substring(worksheet2.Cells.Rows[rCnt].Cells[2].Value2.IndexOf("@") + 1);
                            }

                            StrMessage = StrMessage + rCnt + ": True" + ",@@@" +
                                worksheet2.Cells.Rows[rCnt].Cells[1].Value2 + ",@@@" + worksheet2.Cells.Rows[rCnt].Cells[2].Value2 + ",@@@"
                                + worksheet2.Cells.Rows[rCnt].Cells[3].Value2 + ",@@@" + worksheet2.Cells.Rows[rCnt].Cells[4].Value2 + ",@@@" + worksheet2.Cells.Rows[rCnt].Cells[5].Value2
                                + ",@@@" + worksheet2.Cells.Rows[rCnt].Cells[6].Value2 + ",@@@" + worksheet2.Cells.Rows[rCnt].Cells[7].Value2 + ",@@@" + worksheet2.Cells.Rows[rCnt].Cells[8].Value2
                                + ",@@@" + worksheet2.Cells.Rows[rCnt].Cells[9].Value2 + ",@@@" + (len(worksheet2.Cells.Rows[rCnt].Cells[10].Value2.ToUpper()) > 0 ? worksheet2.Cells.Rows[rCnt].Cells[10].Value2 : "false") +
                        ",@@@" + o + ",@@@" + (len(worksheet2.Cells.Rows[rCnt].Cells[11].Value2.ToUpper()) > 0 ? worksheet2.Cells.Rows[rCnt].Cells[11].Value2 : "false") +
                        ",@@@" + (len(worksheet2.Cells.Rows[rCnt].Cells[12].Value2.ToUpper()) > 0 ? (int)DateTime.FromOADate(Convert.ToDouble(worksheet2.Cells.Rows[rCnt].Cells[12].Value2)).DayOfWeek: (int)DateTime.Now.DayOfWeek) +
                        ",@@@false" + ",@@@" + DateTime.Now.ToShortDateString() + ",@@@" + DateTime.Now.ToShortDateString() + ",@@@" + rCnt + "@@@@";
                        }
                    }
                    else
                    {
                        // Reached only while nothing has been accepted yet and a length limit
                        // fails.
                        StrMessage = StrMessage + rCnt + ": Data No" + ",@@@" +
                        worksheet2.Cells.Rows[rCnt].Cells[1].Value2 + ",@@@" + worksheet2.Cells.Rows[rCnt].Cells[2].Value2 + ",@@@"
                        + worksheet2.Cells.Rows[rCnt].Cells[3].Value2 + ",@@@" + worksheet2.Cells.Rows[rCnt].Cells[4].Value2 + ",@@@" + worksheet2.Cells.Rows[rCnt].Cells[5].Value2
                        + ",@@@" + worksheet2.Cells.Rows[rCnt].Cells[6].Value2 + ",@@@" + worksheet2.Cells.Rows[rCnt].Cells[7].Value2 + ",@@@" + worksheet2.Cells.Rows[rCnt].Cells[8].Value2
                        + ",@@@" + worksheet2.Cells.Rows[rCnt].Cells[9].Value2 + ",@@@" + (len(worksheet2.Cells.Rows[rCnt].Cells[10].Value2.ToUpper()) > 0 ? worksheet2.Cells.Rows[rCnt].Cells[10].Value2 : "false") +
                        ",@@@" + (len(worksheet2.Cells.Rows[rCnt].Cells[11].Value2.ToUpper()) > 0 ? worksheet2.Cells.Rows[rCnt].Cells[11].Value2 : "false") +
                        ",@@@" + (len(worksheet2.Cells.Rows[rCnt].Cells[12].Value2.ToUpper()) > 0 ? (int)DateTime.FromOADate(Convert.ToDouble(worksheet2.Cells.Rows[rCnt].Cells[12].Value2)).DayOfWeek: (int)DateTime.Now.DayOfWeek) +
                        ",@@@false" + ",@@@" + DateTime.Now.ToShortDateString() + ",@@@" + DateTime.Now.ToShortDateString() + ",@@@" + rCnt + "@@@@";
                    }
                }
            }


          
            // Excel runs as a separate process: closing the workbook, quitting the application,
            // dropping the references and forcing a collection let its COM objects go before the
            // temp file is deleted.
            range.Clear();
            range = null;
            xlsWorkBooks.Close();
            worksheet2 = null;
            sheets = null;
            xlsWorkBooks = null;
            xlsApplication.Quit();
            xlsApplication = null;
            GC.Collect();
            System.IO.File.Delete(uploadPath);


            // StrMessage is dynamic but holds the concatenated string; oFileStorage is always
            // empty.
            return Json(new
            {
                oFileStorage = "",
                 data = StrMessage
            }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Parses the delimited text passed as fileName into rows for review: records are split on
        /// ",@@@@" and fields on ",@@@", and each record needs at least 25 fields in the order read
        /// below, else indexing throws. The first field's status text chooses the row colour.
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult CheckBulkFeasibilty(string fileName, int organizationId)
        {
                        
            ExgBulkMailboxesModel model = new ExgBulkMailboxesModel();
            model.MailBoxType = new SelectList(new entityTypeServiceClient().GetTypes((int)EntityTypes.ExgMailboxType), "TypeId", "DisplayName").ToList();
            model.MailboxPlan = new SelectList(new ExgMailboxServiceClient().GetAllSMailboxPlanTypes(), "TypeId", "DisplayName").ToList();
            ViewBag.Organization = new officeOrganizationServiceClient().GetofficeOrganization(organizationId);
            // ViewBag.AcsessRights holds the result of checking
            // Org.EditBulkMailboxTenantLevelProperties for the signed-in user in this
            // organization.
            ViewBag.AcsessRights = new ExgMailboxServiceClient().CheckUserRights("Org.EditBulkMailboxTenantLevelProperties", organizationId);


            string[] recepients = fileName.Split(new[] { ",@@@@" }, StringSplitOptions.None);

            List<ExgBulkMailboxModel> exchangeBulkMailBoxes = new List<ExgBulkMailboxModel>();
            foreach (string recepient in recepients)
            {
                string[] recepientDetails = recepient.Split(new[] { ",@@@" }, StringSplitOptions.None);

                var value = "";
                // The tests run in order: "True" gives #337ab7, "False" red, "Duplicate" #f8ac59
                // and "Data No" blue; a status matching none leaves the colour empty.
                if (recepientDetails[0].Contains("True"))
                {
                    value = "#337ab7";
                }
                else if (recepientDetails[0].Contains("False"))
                {
                    value = "red";
                }
                else if (recepientDetails[0].Contains("Duplicate"))
                {
                    value = "#f8ac59";
                }
                else if (recepientDetails[0].Contains("Data No"))
                {
                    value = "blue";
                }

                // int.Parse, bool.Parse and DateTime.Parse throw on malformed fields.
                // ForwardBulkEmail reads field 15 up to its first "@", e.g. "True@x" gives true,
                // and a field without "@" makes Substring throw.
                exchangeBulkMailBoxes.Add(new ExgBulkMailboxModel
                {
                    Index = recepientDetails[0],
                    OrganizationName = recepientDetails[1],
                    DomainAndDispayName = recepientDetails[2],
                    manageEmailAddressDomain = recepientDetails[3],
                    manageEmailAddressDisplayName = recepientDetails[4],
                    FirstName = recepientDetails[5],
                    LastName = recepientDetails[6],
                    ExchAliasType = int.Parse(recepientDetails[7]),
                    SAMAccountName = recepientDetails[8],
                    ManagePermissionLogonName = recepientDetails[9],
                    AdvHideFromAddressBook = bool.Parse(recepientDetails[10]),
                    ArchiveName = recepientDetails[11],
                    ArchiveEmail = recepientDetails[12],
                    Manageduplicate = recepientDetails[13],
                    MailSendAs = recepientDetails[14],
                    ForwardBulkEmail = bool.Parse(recepientDetails[15].Substring(0, recepientDetails[15].IndexOf("@"))),
                    ManageAcceptedSenders = recepientDetails[16],
                    ManageLitigationHoldStatus = bool.Parse(recepientDetails[17].ToUpper()),
                    ArchivevStatus = bool.Parse(recepientDetails[18].ToUpper()),
                    ManageLitigationHoldDate = DateTime.Parse(recepientDetails[19]),
                    ManageLitigationHold = bool.Parse(recepientDetails[20].ToUpper()),
                    ManageLitigationHoldSource = (int)ExchangeServerSources.WindowsPowershell,
                    Color = value,
                    MailboxPlanId = int.Parse(recepientDetails[21]),
                    ActiveDirectoryStatus = int.Parse(recepientDetails[22]),
                    CreateMailBox = int.Parse(recepientDetails[23]),
                    RowVersion = int.Parse(recepientDetails[24])
                });
            
            }
            model.ExgBulkMailBoxes = exchangeBulkMailBoxes;
            return View(model);

        }
      
        /// <summary>
        /// Returns the string's length. Callers pass dynamic Value2 cells, so an empty cell's null
        /// throws here and a numeric cell fails to bind to the string parameter at run time.
        /// </summary>
        private int len(string value)
        {
            int len = Convert.ToInt32(value.Length);
            return len;
        }

        /// <summary>
        /// Creates the reviewed bulk mailboxes. The request URL sets ExchEditStatus, the number of
        /// named rows is checked against the tenant limit, and a valid model goes to CreateBulk
        /// with the same status handling as AddMailbox. After status 0 or -2 each named row is
        /// checked again and failure records are built; the form data is then fetched again.
        /// </summary>
        [HttpPost]
        public ActionResult SaveBulkMailbox(ExgBulkMailboxesModel model)
        {


         var navigateUrl = HttpContext.Request.Url.ToString();

            // The URL tests are ordinal, case-sensitive and run in order: "CreateOrUpdateMailBox"
            // gives 3, "CreateMailBox" gives 1, and "UpdateMailBox" without
            // "CreateOrUpdateMailBox" gives 2; a URL matching none keeps the posted value.
            if (navigateUrl.Contains("CreateOrUpdateMailBox"))
            {
                model.ExchEditStatus = 3;
            }
             
            var navigateUrl1 = HttpContext.Request.Url.ToString();

            if (navigateUrl1.Contains("CreateMailBox"))
            {
                model.ExchEditStatus = 1;
            }
             
            var navigateUrl2 = HttpContext.Request.Url.ToString();

            if (navigateUrl2.Contains("UpdateMailBox") && !navigateUrl2.Contains("CreateOrUpdateMailBox"))
            {
                model.ExchEditStatus = 2;
            }
          


            // the single add's quota check, for the rows given at once; an all-blank form is refused
            int rows = (model.Mailboxes ?? model.ExgBulkMailBoxes ?? new List<ExgBulkMailboxModel>()).Count(m => !string.IsNullOrWhiteSpace(m.DomainAndDispayName));
            // The limit is the first sTenantLimitValue parsed directly. Passing iMailboxLimit -
            // rows + 1 to the one-mailbox check covers all rows at once: five rows under a limit
            // of 50 are checked as one mailbox under 46.
            int iMailboxLimit = Int32.Parse(_exgMailboxServiceClient.GetSGlobalTenantLimit(model.OrganizationId, "Mailbox/Archive Limit").sTenantLimitValue[0]);
            // Rows with a blank name do not count; with no named row the display name error is
            // added and the limit is not checked.
            if (rows == 0)
                ModelState.AddModelError("General", "DomainAndDisplayName is  required");
            else if (!_exgMailboxServiceClient.IsCheckGblMailboxLimit(model.OrganizationId, "AddMailbox", 0, iMailboxLimit - rows + 1))
                ModelState.AddModelError("General", "You have exceeded the mailbox limit set for the Organization - " + iMailboxLimit.ToString());

            if (ModelState.IsValid)
            {

                var objResult = _exgMailboxServiceClient.CreateBulk(model, WebSecurity.CurrentUserId,
                    WebSecurity.CurrentUserName);

     
                // As in AddMailbox, a true workflow answer for argument 3 forces Status 2, the
                // pending redirect.
                if (_exgMailboxServiceClient.CheckWfEntityTaskStatusByOrg(model.OrganizationId, 3))
                {
                    objResult.Status = 2; // Assed as Pending Background
                }
      
                switch (objResult.Status)
                {
                    case 0:
                        if (!string.IsNullOrWhiteSpace(objResult.StatusMessage))
                        {
                            ViewBag.InformationMessage = objResult.StatusMessage;
                        }
                        else
                        {
                            ViewBag.ErrorMessage = SiteKeys.OperationFailedMessage;
                        }
                        break;
                    case -2:
                        TempData["ErrorMessage"] = SiteKeys.AlreadyExistMessage;
                        ViewBag.ErrorMessage = SiteKeys.AlreadyExistMessage;
                        break;
                    case 2:
                        TempData["InformationMessage"] = objResult.StatusMessage;
                        ViewBag.OrganizationId = model.OrganizationId;
                        return RedirectToAction("Index", new { organizationId = model.OrganizationId });
                    case 5:
                        TempData["InformationMessage"] = SiteKeys.AddedMessage;
                        ViewBag.OrganizationId = model.OrganizationId;
                        return RedirectToAction("Index", new { organizationId = model.OrganizationId });
                    default:
                        TempData["InformationMessage"] = SiteKeys.AddedMessage;
                        ViewBag.OrganizationId = model.OrganizationId;
                        return RedirectToAction("Index", new { organizationId = model.OrganizationId });
                }
#region SaveBulk Additional Validaitons for exchange3
                // The names are joined with a leading "*", so the split starts with an empty entry
                // and recepients[i] lines up with the i-th row counted from 1; e.g. rows "a" and
                // "b" give "", "a", "b". A name that itself contains "*" adds entries and shifts
                // the alignment.
                string existingRecipients = "*" + string.Join("*", model.ExgBulkMailBoxes.Select(x => x.DomainAndDispayName));
                string[] recepients = existingRecipients.Split(new[] { "*" }, StringSplitOptions.None);
                int i = 0;
                foreach (ExgBulkMailboxModel e in model.ExgBulkMailBoxes)
                {
                    i = i + 1; // the list starts with an empty entry
                    // Rows whose name is empty are skipped.
                    if (!recepients[i].Equals(""))
                    {
                        string StrMessage = "";
                        bool sResult1 = false;
                        int sResult = 0;
                        string entityName = "ExchangeMailbox";
                        string FieldName = "Deleted";
                        string field = "DomainAndDisplayName";
                        string table = "eExchangeMailbox";
                        string join = "UserMailboxId";

                        // The cached ExgBulkMailboxesModel entry is removed each time a row is
                        // checked.
                        HttpContext.Cache.Remove("ExgBulkMailboxesModel");

                        var intResult3 = new BRARENEX.Web.Common.ServiceClients.ExgMailboxServiceClient().ExchangeSingleStringValidator(e.DomainAndDispayName);
                        if (intResult3 == 0)
                        {
                            ModelState.AddModelError("General", "MailboxDisplayName can not be in English alphabets only, Hebrew Characters are allowed");
                            // A failure record: fields joined with ",$$", status "False", colour
                            // "Red", plan 0 shown as 4, the row's name last and "$$**,**" at the
                            // end. One row can gather several records, one for each failed check.
                            StrMessage = StrMessage + "$$,$$False" + ",$$" + e.OrganizationName + ",$$" + e.DomainAndDispayName + ",$$" + e.manageEmailAddressDomain + ",$$"
                            + e.manageEmailAddressDisplayName + ",$$" + e.FirstName + ",$$" + e.LastName + ",$$" + e.ExchAliasType + ",$$" + e.SAMAccountName + ",$$" + e.ManagePermissionLogonName + ",$$" + e.AdvHideFromAddressBook
                        + ",$$" + e.ArchiveName + ",$$" + e.ArchiveEmail + ",$$" + e.Manageduplicate + ",$$" + e.MailSendAs + ",$$" + e.ForwardBulkEmail + ",$$" + e.ManageAcceptedSenders + ",$$" + e.ManageLitigationHoldStatus + ",$$" + e.ArchivevStatus + ",$$" + e.ManageLitigationHoldDate
                        + ",$$" + e.ManageLitigationHold + ",$$" + "1" + ",$$" + "Red" + ",$$" + ((e.MailboxPlanId == 0) ? 4 : e.MailboxPlanId) + ",$$" + 0 + ",$$" + e.CreateMailBox + ",$$" + 1 + ",$$" + recepients[i] + "$$**,**";
                        }

                        sResult = 0;
                        entityName = "ExchangeMailbox";
                        FieldName = "Deleted";
                        field = "ExchangeAlias";
                        table = "eExchangeMailbox";
                        join = "UserMailboxId";

                        // MailboxIdUpdate, when present, is parsed as the id passed to the check,
                        // otherwise 0; a non-numeric value makes int.Parse throw.
                        sResult1 = _exgMailboxServiceClient.AddValidationExistingEntity(entityName, table, join, e.ExchangeAlias, field, FieldName, model.OrganizationId, model.MailboxIdUpdate == null ? 0 : int.Parse(model.MailboxIdUpdate), out sResult);
                        if (sResult1 == true)
                        {
                            if (string.IsNullOrWhiteSpace(e.ExchangeAlias))
                                ModelState.AddModelError("General", "Mail Alias" + e.ExchangeAlias + " is  required");
                            else
                                ModelState.AddModelError("General", "Mail Alias" + e.ExchangeAlias + " already exists.");

                        }

                  
                        if (sResult1 == true)
                        {
                            if (string.IsNullOrWhiteSpace(e.ExchangeAlias))
                                ModelState.AddModelError("General", "Mail Alias" + e.ExchangeAlias + " is  required");
                            else
                                ModelState.AddModelError("General", "Mail Alias" + e.ExchangeAlias + " already exists.");
                            StrMessage = StrMessage + "$$,$$False" + ",$$" + e.OrganizationName + ",$$" + e.DomainAndDispayName + ",$$" + e.manageEmailAddressDomain + ",$$"
                            + e.manageEmailAddressDisplayName + ",$$" + e.FirstName + ",$$" + e.LastName + ",$$" + e.ExchAliasType + ",$$" + e.SAMAccountName + ",$$" + e.ManagePermissionLogonName + ",$$" + e.AdvHideFromAddressBook
                        + ",$$" + e.ArchiveName + ",$$" + e.ArchiveEmail + ",$$" + e.Manageduplicate + ",$$" + e.MailSendAs + ",$$" + e.ForwardBulkEmail + ",$$" + e.ManageAcceptedSenders + ",$$" + e.ManageLitigationHoldStatus + ",$$" + e.ArchivevStatus + ",$$" + e.ManageLitigationHoldDate
                        + ",$$" + e.ManageLitigationHold + ",$$" + "1" + ",$$" + "Red" + ",$$" + ((e.MailboxPlanId == 0) ? 4 : e.MailboxPlanId) + ",$$" + 0 + ",$$" + e.CreateMailBox + ",$$" + 1 + ",$$" + recepients[i] + "$$**,**";
                        }

                        

                        sResult = 0;
                        entityName = "ExchangeMailbox";
                        FieldName = "Deleted";
                        field = "DomainAndDisplayName";
                        table = "eExchangeMailbox";
                        join = "UserMailboxId";

                        sResult1 = _exgMailboxServiceClient.AddValidationExistingEntity(entityName, table, join, e.DomainAndDispayName, field, FieldName, model.OrganizationId, model.MailboxIdUpdate == null ? 0 : int.Parse(model.MailboxIdUpdate), out sResult);
                        if (sResult1 == true)
                        {
                            if (string.IsNullOrWhiteSpace(e.DomainAndDispayName))
                                ModelState.AddModelError("General", "DomainAndDisplayName " + e.DomainAndDispayName + " is  required");
                            else
                                ModelState.AddModelError("General", "DomainAndDisplayName " + e.DomainAndDispayName + " already exists.");

                        }

                        

                        if (sResult1 == true)
                        {
                            if (string.IsNullOrWhiteSpace(e.DomainAndDispayName))
                                ModelState.AddModelError("General", "DomainAndDisplayName " + e.DomainAndDispayName + " is  required");
                            else
                                ModelState.AddModelError("General", "DomainAndDisplayName " + e.DomainAndDispayName + " already exists.");
                            StrMessage = StrMessage + "$$,$$False" + ",$$" + e.OrganizationName + ",$$" + e.DomainAndDispayName + ",$$" + e.manageEmailAddressDomain + ",$$"
                            + e.manageEmailAddressDisplayName + ",$$" + e.FirstName + ",$$" + e.LastName + ",$$" + e.ExchAliasType + ",$$" + e.SAMAccountName + ",$$" + e.ManagePermissionLogonName + ",$$" + e.AdvHideFromAddressBook
                        + ",$$" + e.ArchiveName + ",$$" + e.ArchiveEmail + ",$$" + e.Manageduplicate + ",$$" + e.MailSendAs + ",$$" + e.ForwardBulkEmail + ",$$" + e.ManageAcceptedSenders + ",$$" + e.ManageLitigationHoldStatus + ",$$" + e.ArchivevStatus + ",$$" + e.ManageLitigationHoldDate
                        + ",$$" + e.ManageLitigationHold + ",$$" + "1" + ",$$" + "Red" + ",$$" + ((e.MailboxPlanId == 0) ? 4 : e.MailboxPlanId) + ",$$" + 0 + ",$$" + e.CreateMailBox + ",$$" + 1 + ",$$" + recepients[i] + "$$**,**";
                        }



                        


                        // A failure record is added when the policy server lookup for the row's
                        // manageEmailAddressDomain returns false and the address settings are
                        // complete: address management off, or on with a non-zero domain and a
                        // non-blank display name.
                        if ((_exgMailboxServiceClient.AddValidationMailboxEntityExist(entityName, "eMailAddressPolicyMailboxServer", "EmailAddressPolicyId", e.manageEmailAddressDomain, "MailboxId", model.OrganizationId, model.MailboxIdUpdate == null ? 0 : int.Parse(model.MailboxIdUpdate)) == false)
                       && ((_exgMailboxServiceClient.AddValidationMailboxEntityExist(entityName, "eMailAddressPolicyMailboxServer", "EmailAddressPolicyId", e.manageEmailAddressDomain, "MailboxId", model.OrganizationId, model.MailboxIdUpdate == null ? 0 : int.Parse(model.MailboxIdUpdate)) == false))
                        && ((e.ManageEmailAddress == false) || (e.ManageEmailAddress == true) && (e.ManageEmailAddressDomain != 0) && (!string.IsNullOrWhiteSpace(e.ManageEmailAddressDisplayName))))
                        {
                            StrMessage = StrMessage + "$$,$$False" + ",$$" + e.OrganizationName + ",$$" + e.DomainAndDispayName + ",$$" + e.manageEmailAddressDomain + ",$$"
                            + e.manageEmailAddressDisplayName + ",$$" + e.FirstName + ",$$" + e.LastName + ",$$" + e.ExchAliasType + ",$$" + e.SAMAccountName + ",$$" + e.ManagePermissionLogonName + ",$$" + e.AdvHideFromAddressBook
                        + ",$$" + e.ArchiveName + ",$$" + e.ArchiveEmail + ",$$" + e.Manageduplicate + ",$$" + e.MailSendAs + ",$$" + e.ForwardBulkEmail + ",$$" + e.ManageAcceptedSenders + ",$$" + e.ManageLitigationHoldStatus + ",$$" + e.ArchivevStatus + ",$$" + e.ManageLitigationHoldDate
                        + ",$$" + e.ManageLitigationHold + ",$$" + "1" + ",$$" + "Red" + ",$$" + ((e.MailboxPlanId == 0) ? 4 : e.MailboxPlanId) + ",$$" + 0 + ",$$" + e.CreateMailBox + ",$$" + 1 + ",$$" + recepients[i] + "$$**,**";
                        }

                        sResult = 0;
                        entityName = "eExchangeMailboxArchive";
                        FieldName = "Deleted";
                        field = "ArchiveName";
                        table = "eExchangeMailboxArchive";
                        join = "UserMailboxId";


                        // The archive table is searched for the row's ExchangeAlias in its
                        // ArchiveName column.
                        if (_exgMailboxServiceClient.AddValidationMailboxEntityExist(entityName, table, join, e.ExchangeAlias, field, FieldName, model.OrganizationId))
                        {
                            StrMessage = StrMessage + "$$,$$False" + ",$$" + e.OrganizationName + ",$$" + e.DomainAndDispayName + ",$$" + e.manageEmailAddressDomain + ",$$"
                            + e.manageEmailAddressDisplayName + ",$$" + e.FirstName + ",$$" + e.LastName + ",$$" + e.ExchAliasType + ",$$" + e.SAMAccountName + ",$$" + e.ManagePermissionLogonName + ",$$" + e.AdvHideFromAddressBook
                        + ",$$" + e.ArchiveName + ",$$" + e.ArchiveEmail + ",$$" + e.Manageduplicate + ",$$" + e.MailSendAs + ",$$" + e.ForwardBulkEmail + ",$$" + e.ManageAcceptedSenders + ",$$" + e.ManageLitigationHoldStatus + ",$$" + e.ArchivevStatus + ",$$" + e.ManageLitigationHoldDate
                        + ",$$" + e.ManageLitigationHold + ",$$" + "1" + ",$$" + "Red" + ",$$" + ((e.MailboxPlanId == 0) ? 4 : e.MailboxPlanId) + ",$$" + 0 + ",$$" + e.CreateMailBox + ",$$" + 1 + ",$$" + recepients[i] + "$$**,**";
                        }

                    // ViewBag.ErrorMessage is set again for every checked row, so the view
                    // receives the records of the last named row.
                    ViewBag.ErrorMessage = StrMessage;
                   }
                   }


#endregion



            }


            // Redisplay: the form data is fetched again because only posted values come back with
            // the form.
            ViewBag.OrganizationId = model.OrganizationId;


            var organization = new officeOrganizationServiceClient().GetofficeOrganization(model.OrganizationId);

            var configuration = new ExgMailboxServiceClient().GetExgMailboxConfiguration();

            model.SGlobalUserAccounts = new ExgMailboxServiceClient().GetSGlobalUserAccount(model.OrganizationId)
                                            .Select(x => new SGlobalUserAccountModel { DisplayName = x.UserName })
                                            .ToList();
            model.Office365TenantDomains = new office365TenantDomainServiceClient().GetTenantDomainByOrganizationId(model.OrganizationId);
            model.DatabaseCultures = new SelectList(new ExgMailboxServiceClient().GetAllSGlobalLanguages(), "LcidId", "LcidDescription").ToList(); 
            model.OrganizationunitPath = new exgOrgUnitServiceClient().GetUnits(model.OrganizationId).ToList();
            // Servers are keyed by the organization's own id from the service record and keep the
            // Bulk role of the GET.
            model.ExchangeServers = new exgServerServiceClient().GetExchangeServerReletedServerRolsByOrgId(organization.OrgListofficeOrganizationId, (int)ExchangeServers.Bulk).OrderBy(x => x.DisplayName).ToList();

            model.MailboxPlan = new SelectList(new ExgMailboxServiceClient().GetAllSMailboxPlanTypes(), "TypeId", "DisplayName").ToList();
            // The right checked here is sWorkFlowTask.AddExgBulkMailboxesCreationTaskRole, not the
            // one CheckBulkFeasibilty puts into the same ViewBag entry.
            ViewBag.AcsessRights = new ExgMailboxServiceClient().CheckUserRights("sWorkFlowTask.AddExgBulkMailboxesCreationTaskRole", model.OrganizationId);
            return View(model);

          
        }

        /// <summary>
        /// Same form data as AddBulkMailboxes, but every lookup uses the organizationId argument
        /// directly.
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult EditBulkMailboxes(int organizationId)
        {
            var organization = new officeOrganizationServiceClient().GetofficeOrganization(organizationId);
            ViewBag.MSOL = organization.OrgListMSOLOrganizationId;

                    var mailbox = new ExgBulkMailboxesModel
                    {
                        OrganizationId = organizationId,
                        OrganizationName = organization.OrgListTenantName,
                        Office365OrganizationMSOLId = organization.OrgListMSOLOrganizationId,
                        Office365TenantDomains = new office365TenantDomainServiceClient().GetTenantDomainByOrganizationId(organizationId),
                        ExchangeServers = new exgServerServiceClient().GetExchangeServerReletedServerRolsByOrgId(organizationId, (int)ExchangeServers.Bulk).OrderBy(x => x.DisplayName).ToList(),
                        ExchangeServerRoles = new entityTypeServiceClient().GetExchangeServerRolesValidator(organizationId, (int)ExchangeServers.Bulk),
                        OrganizationunitPath = new exgOrgUnitServiceClient().GetUnits(organizationId).ToList(),
                        SGlobalUserAccounts = new SelectList(new ExgMailboxServiceClient().GetSGlobalUserAccount(organizationId), "UserMailboxId", "UserName").ToList(),
                        Office365DomainAndDisplayNames = new office365TenantDomainServiceClient().GetTenantDomainByOrganizationId(organizationId).Select(x => new Office365DomainAndDisplayNameModel
                        {
                            Office365DomainName = x.DomainName,
                            DisplayName = x.DomainDescription,
                            IsDefault = x.IsDefault
                        }).ToList(),
                        DatabaseCultures = new SelectList(new ExgMailboxServiceClient().GetAllSGlobalLanguages(), "LcidId", "LcidDescription").ToList(), 
                    };

                    // The UPN suffix is the first domain pair's name, so at least one tenant
                    // domain is needed; with none the property access throws.
                    mailbox.UserPrincipalName = mailbox.Office365DomainAndDisplayNames.FirstOrDefault().Office365DomainName;

            return View(mailbox);


        }

        /// <summary>
        /// Sends the edit model to CreateOrUpdateMailbox; any status other than 0 or -2 redirects
        /// to Index with the updated text. Otherwise the form data is fetched again, with
        /// Mailbox-role servers and the organization's MSOL id.
        /// </summary>
        [HttpPost]
        public ActionResult EditBulkMailboxes(ExgEditBulkMailboxModel model)
        {
            var objResult = _exgMailboxServiceClient
                    .CreateOrUpdateMailbox(model, WebSecurity.CurrentUserId, WebSecurity.CurrentUserName);

            switch (objResult.Status)
            {
                case 0:
                    ViewBag.ErrorMessage = SiteKeys.OperationFailedMessage;
                    break;
                case -2:
                    ViewBag.ErrorMessage = SiteKeys.AlreadyExistMessage;
                    break;
                default:
                    TempData["InformationMessage"] = SiteKeys.UpdatedMessage;
                    return RedirectToAction("Index", new { organizationId = model.OrganizationId });
            }

            ViewBag.OrganizationId = model.OrganizationId;
                var organization = new officeOrganizationServiceClient().GetofficeOrganization(model.OrganizationId);

                model.SGlobalUserAccounts = new ExgMailboxServiceClient().GetSGlobalUserAccount(model.OrganizationId)
                                                    .Select(x => new SGlobalUserAccountModel { DisplayName = x.UserName })
                                                    .ToList();
                model.Office365TenantDomains =
                    new office365TenantDomainServiceClient().GetTenantDomainByOrganizationId(model.OrganizationId);
                // The first tenant domain becomes the UPN suffix, which needs at least one domain
                // for the organization.
                model.UserPrincipalName = model.Office365TenantDomains.FirstOrDefault().DomainName;
                model.DomainAndDispayName = model.DomainAndDispayName;
                model.OrganizationunitPath = new exgOrgUnitServiceClient().GetUnits(model.OrganizationId).ToList();
                model.DatabaseCultures = new SelectList(new ExgMailboxServiceClient().GetAllSGlobalLanguages(), "LcidId",
                    "LcidDescription").ToList(); 
                
                model.ExchangeServers = new exgServerServiceClient()
                        .GetExchangeServerReletedServerRolsByOrgId(model.OrganizationId, (int)ExchangeServers.Mailbox).OrderBy(x => x.DisplayName)
                        .ToList();
                model.Office365OrganizationMSOLId = organization.OrgListMSOLOrganizationId;

                return View(model);
   }

        #region added on 15-oct-2015

        /// <summary>
        /// Uploads the posted files through the service and answers with an empty oFileStorage. A
        /// negative organizationId calls Response.Redirect, which with no second argument ends the
        /// response.
        /// </summary>
        public ActionResult CheckFeasibility(IEnumerable<HttpPostedFileBase> files, int organizationId)
        {
            if (organizationId < 0)
                Response.Redirect("/Auth/Index");
            var fileUpload = new ExgMailboxServiceClient().UploadFiles(files);
            return Json(new
            {
                oFileStorage = "",


            }, JsonRequestBehavior.AllowGet);
        }
        #endregion

        #endregion

            /// <summary>
        /// The rows of the mailbox's email address table (of the organization organizationMSOLId): one per address, the primary one marked.
        /// </summary>
        private List<MyTableEmailAddressModel> ListMyTableEmailAdderssModel(string organizationMSOLId, List<string> emailAddresses)
        {
            return emailAddresses.Where(a => !string.IsNullOrEmpty(a)).Distinct(StringComparer.OrdinalIgnoreCase)
                .Select((a, i) => new MyTableEmailAddressModel { key = a, emailAddress = a, EmailAddress = a, IsPrimary = i == 0, addressPolicies = "No" })
                .ToList();
        }
}
}
