/*
 * Runs the list, add, edit, delete and enable/disable pages for an organization's Exchange mail
 * domains, plus JSON endpoints that feed dropdowns and comboboxes. Each action looks up the
 * organization through OrganizationServiceClient, and all writes go through
 * ExgMailDomainServiceClient. Results of posted actions are not rendered directly: they are
 * written as TempData messages, followed by a redirect, usually to the mail domain list of the
 * affected organization. Adds, edits and the customer-only dropdowns are refused when the
 * organization is not of type Customer. The add and edit checks only apply when the organization
 * lookup actually returns one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Constants;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.Helpers;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Common.Logging;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Common.Helpers;
using BRARENEX.Web.Models.Organizations;
using BRARENEX.Web.Models.Setting;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// A read-only session lets concurrent requests from the same session run without taking the
    /// exclusive session lock.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class ExchangeMailDomainsController : BaseController
    {

        #region Properties

        private readonly ExgMailDomainServiceClient _maildomainClient;
        private readonly OrganizationServiceClient _organizationClient;

        /// <summary>
        /// Messages shown on the next page (after a redirect).
        /// </summary>
        private PageMessages Messages => new PageMessages(TempData);

        #endregion

        #region Constructor

        public ExchangeMailDomainsController()
        {
            // The service clients are created in the constructor, so each controller instance gets
            // its own pair and shares them across whichever action it runs.
            _maildomainClient = new ExgMailDomainServiceClient();
            _organizationClient = new OrganizationServiceClient();
        }

        #endregion

        #region list-info-build
        /// <summary>
        /// Builds only the search model for the list page and fetches no domains; the grid rows
        /// come from ListMailDomains. If the organization is not found, the pager total is forced
        /// to zero and no organization data is copied in.
        /// </summary>
        [LayoutInjecter(Layouts.List)]
        public ActionResult Index(int organizationId, string organizationName)
        {
            ExchangeMailDomainSearchModel mailDomainSearchModel = new ExchangeMailDomainSearchModel();
            var organizationInformation = _organizationClient.GetExchangeOrganizationsDetail(organizationId);

            if (organizationInformation != null)
            {
                OrganizationModel organizationModel = new OrganizationModel();
                organizationModel.Initialize(organizationInformation);

                mailDomainSearchModel.InjectFrom(organizationModel);

            }
            else
            {
                mailDomainSearchModel.GridSettings.PagerSetting.TotalItemCount = 0;
            }

            return View(mailDomainSearchModel);
        }

        /// <summary>
        /// Fills the posted search model with one page of results from the service and returns it
        /// as the grid partial. A null service result is replaced by an empty model, so the grid
        /// shows no rows instead of failing. Any domains posted back in the search model are
        /// discarded because the list is rebuilt. For example, a result of 3 domains with
        /// TotalRecords 42 gives 3 rows and a pager total of 42.
        /// </summary>
        public PartialViewResult ListMailDomains(ExchangeMailDomainSearchModel exgMdSearch)
        {
            var result = _maildomainClient.GetAllExchangeMailDomains(exgMdSearch);

            var searchModel = result ?? new ExchangeMailDomainsModel();

            exgMdSearch.ExgMailDomains = new List<ExchangeMailDomainModel>();

            if (searchModel.ExchangeMailDomains != null)
                exgMdSearch.ExgMailDomains.AddRange(searchModel.ExchangeMailDomains);
            exgMdSearch.GridSettings.PagerSetting.TotalItemCount = searchModel.TotalRecords;

            return PartialView(exgMdSearch);
        }

        #endregion

        #region add-build

        /// <summary>
        /// Prepares an empty add form for the given organization, which defaults to 0 when none is
        /// passed. The form starts unverified and is flagged as an add with the AddMailDomain
        /// permission key. OrganizationModel is only set when the organization lookup succeeds.
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        [ValidateRights("Organizations-AddOrganization", PermissionActions.Alert)]
        public ViewResult AddMailDomain(bool isMaildomainGrid = false, int organizationId = 0)
        {
            var detailModel = new ExchangeMailDomainModel();
            detailModel.IsVerified = false;
            detailModel.DetailsViewModel = new DetailsViewModel();
            detailModel.DetailsViewModel.PermissionKey = PermissionKeys.AddMailDomain;
            detailModel.DetailsViewModel.IsAdd = true;
            detailModel.IsMaildomainGrid = isMaildomainGrid;
            detailModel.OrganizationId = organizationId;

            var organizationInformation = _organizationClient.GetExchangeOrganizationsDetail(organizationId);
            if (organizationInformation!=null)
            {
                var organizationModel = new OrganizationModel();
                organizationModel.Initialize(organizationInformation);

                detailModel.OrganizationModel = organizationModel;
            }

            

            return View(detailModel);
        }

        [HttpPost]
        [ValidateRights("Organizations-AddOrganization", PermissionActions.Alert)]
        public ActionResult AddNewMailDomain(ExchangeMailDomainModel maildomainData, FormCollection inputData)
        {
            // A null model redirects to the list with no organizationId route value.
            if (maildomainData == null)
            {
                Messages.Add(ResourceManager.GetResource(ResourceKeys.JsonInvalidFormat), MessageType.Error);

                return RedirectToAction(ActionKeys.Index, ControllerKeys.Maildomain);
            }

            // Validation failures stop here, before any service call.
            if (!ModelState.IsValid)
            {
                return View(ModelState);
            }

            var organizationInformation = _organizationClient.GetExchangeOrganizationsDetail(maildomainData.OrganizationId);
            // Only an organization that exists and is not a Customer is rejected; a lookup
            // returning null lets creation continue.
            if (organizationInformation != null &&organizationInformation.Type != Integration.Enums.OrganizationType.Customer)
            {
                Messages.Add(ResourceManager.GetResource(ResourceKeys.InvalidOrganizatonCRMType), MessageType.Error);
                return RedirectToAction(ActionKeys.Index, ControllerKeys.Maildomain, new { organizationId = maildomainData.OrganizationId });
            }


            var maildomainInformation = maildomainData.ToJson().ParseTo<ExchangeMailDomainModel>();
            // The object sent to the service is always created unverified, whatever the form
            // posted.
            maildomainInformation.IsVerified = false;

            var createResult = _maildomainClient.Create(maildomainInformation, out var reason);

            switch (createResult)
            {
                // Success can still carry a reason from the service, which is then shown as an
                // error next to the success message. For the default case, the service's reason is
                // preferred over the generic failure text.
                case CreateResult.Success:
                    Messages.Add(ResourceManager.GetResource(ResourceKeys.MaildomainSuccessfulAdd), MessageType.Success);
                    if (!string.IsNullOrEmpty(reason))
                        Messages.Add(reason, MessageType.Error);
                    break;
                case CreateResult.NotUnique:
                    Messages.Add(ResourceManager.GetResource(ResourceKeys.NotUniqueField), MessageType.Error); break;
                default:
                    Messages.Add(string.IsNullOrEmpty(reason) ? ResourceManager.GetResource(ResourceKeys.UnsuccessfulAdd) : reason, MessageType.Error); break;
            }
            // Save-and-continue goes to a fresh add page after success, with no route values.
            // After a failure, it re-renders the add view with the posted data so the user can
            // correct it.
            if (maildomainData.SaveAndContinue)
            {
                if (createResult == CreateResult.Success)
                {
                    return RedirectToAction(ActionKeys.Add, ControllerKeys.Maildomain);
                }
                else
                {
                    return View(ActionKeys.Add, maildomainData);
                }
            }

            return RedirectToAction(ActionKeys.Index, ControllerKeys.Maildomain, new { organizationId = maildomainData.OrganizationId });
        }

        #endregion

        #region DropDown Construct
        /// <summary>
        /// Returns the active domains of a Customer organization that match the requested
        /// verification state; isVerified defaults to false, so unverified domains are returned
        /// unless the caller asks otherwise. Domains are fetched before the organization check. A
        /// missing or non-Customer organization still yields Success true, with an empty item list.
        /// </summary>
        public JsonResult ListAllMailDomains(int organizationId, bool isVerified =false)
        {
            var results = _maildomainClient.GetAllExchangeMailDomains(new ExchangeMailDomainSearchModel { OrganizationId = organizationId });
            IEnumerable<ExchangeMailDomainModel> maildomain = results.ExchangeMailDomains ?? new List<ExchangeMailDomainModel>();

            var isOrgValid = _organizationClient.GetExchangeOrganizationsDetail(organizationId);
            if (isOrgValid == null || isOrgValid.Type != Integration.Enums.OrganizationType.Customer)
            {
                return Json(new
                {
                    Success = true,
                    Items = new ExchangeMailDomainModel[] { }
                }, JsonRequestBehavior.AllowGet);
            }
            else
            {
                // Rows are filtered again by organizationId even though the search was already
                // scoped to it, and IsDisabled is compared numerically with Status.Active.
                maildomain = maildomain.Where(role => Convert.ToInt32(role.IsDisabled) == (Int32)Status.Active && (role.OrganizationId == organizationId) && (role.IsVerified == isVerified));

                return Json(new
                {
                    Success = true,
                    Items = maildomain.ToArray()
                }, JsonRequestBehavior.AllowGet);
            }

           
        }

        /// <summary>
        /// Combobox variant of ListAllMailDomains that also matches a search term and returns at
        /// most 20 data options.
        /// </summary>
        public JsonResult ListAllMailDomainsCombobox(string term, int organizationId, bool isVerified=false)
        {
            var results = _maildomainClient.GetAllExchangeMailDomains(new ExchangeMailDomainSearchModel { OrganizationId = organizationId });
            IEnumerable<ExchangeMailDomainModel> maildomain = results.ExchangeMailDomains ?? new List<ExchangeMailDomainModel>();

            // Organization id 0 returns an empty list without looking up the organization.
            if (organizationId == 0)
            {
                maildomain = Enumerable.Empty<ExchangeMailDomainModel>();
                return Json(new
                {
                    Success = true,
                    Items = maildomain.Select(role => role.GetDataOption()).Take(20).ToArray()
                }, JsonRequestBehavior.AllowGet);
            }
            else
            {
                var isOrgValid = _organizationClient.GetExchangeOrganizationsDetail(organizationId);
                if (isOrgValid == null || isOrgValid.Type != Integration.Enums.OrganizationType.Customer)
                {
                    // The message goes into TempData, so it appears on the next page the user
                    // loads rather than in this JSON response.
                    Messages.Add(ResourceManager.GetResource(ResourceKeys.InvalidOrganizatonCRMType), MessageType.Error);
                    return Json(new
                    {
                        Success = true,
                        Items = new ExchangeMailDomainModel[] { }
                    }, JsonRequestBehavior.AllowGet);
                }
                else
                {
                    // A null or empty term matches every domain. Otherwise string.Contains is an
                    // ordinal, case-sensitive substring test, so the term "Shop" does not match
                    // "shop.nl".
                    maildomain = maildomain.Where(role => Convert.ToInt32(role.IsDisabled) == (Int32)Status.Active && (string.IsNullOrEmpty(term) || (role.MailDomain != null && role.MailDomain.Contains(term))) && (role.IsVerified == isVerified) && (role.OrganizationId == organizationId));

                    return Json(new
                    {
                        Success = true,
                        Items = maildomain.Select(role => role.GetDataOption()).Take(20).ToArray()
                    }, JsonRequestBehavior.AllowGet);
                }
            }
        }

        /// <summary>
        /// Offers exactly three domain types for selection, each with a display name taken from the
        /// enum's resource text.
        /// </summary>
        public JsonResult GetExgMailDomainTypes()
        {
            IEnumerable<int> filter = new[] { (Int32)ExchangeDomainType.hotmailcom, (Int32)ExchangeDomainType.hotmailnl, (Int32)ExchangeDomainType.customer };
            var results = filter.Select(role => new TypeItemModel
            {
                TypeItemId = (int)role,
                DisplayName = ResourceManager.GetEnum((ExchangeDomainType)role)
            });

            return Json(new
            {
                Success = true,
                Items = results.Select(role => role.GetDataOption())
            }, JsonRequestBehavior.AllowGet);
        }



        #endregion

        #region edit-build
        /// <summary>
        /// Loads one domain and its organization for the edit form.
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        public ViewResult EditMailDomain(int mailDomainId)
        {
            var exgMailDomainInfo = _maildomainClient.GetExchangeMaildomainDetail(mailDomainId);
            var exgMailDomainModel = new ExchangeMailDomainModel();
            exgMailDomainModel.Initialize(exgMailDomainInfo);

            // A placeholder organization with an empty SystemName is set first, so the view has an
            // organization model even when the lookup returns null; a successful lookup replaces
            // it.
            exgMailDomainModel.OrganizationModel = new OrganizationModel();
            exgMailDomainModel.OrganizationModel.SystemName = string.Empty;

            var organizationInformation = _organizationClient.GetExchangeOrganizationsDetail(exgMailDomainInfo.OrganizationId);
            if (organizationInformation != null)
            {
                var organizationModel = new OrganizationModel();
                organizationModel.Initialize(organizationInformation);

                exgMailDomainModel.OrganizationModel = organizationModel;
            }


            var detailMD = new DetailsViewModel();
            detailMD.IsEdit = true;
            detailMD.PermissionKey = PermissionKeys.EditMailDomains;
            exgMailDomainModel.DetailsViewModel = detailMD;

            return View(exgMailDomainModel);

        }

        /// <summary>
        /// Applies the same non-Customer check as AddNewMailDomain, but a rejection returns to the
        /// edit page of the same domain instead of the list.
        /// </summary>
        [HttpPost]
        public ActionResult UpdateExchangeMailDomain(ExchangeMailDomainModel maildomainData)
        {
            var organizationInformation = _organizationClient.GetExchangeOrganizationsDetail(maildomainData.OrganizationId);
            if (organizationInformation != null && organizationInformation.Type != Integration.Enums.OrganizationType.Customer)
            {
                Messages.Add(ResourceManager.GetResource(ResourceKeys.InvalidOrganizatonCRMType), MessageType.Error);
                return RedirectToAction(ActionKeys.EditMailDomain, ControllerKeys.Maildomain, new { mailDomainId = maildomainData.Id });
            }

            var updateMailDomainInfo = maildomainData.ToJson().ParseTo<ExchangeMailDomainModel>();

            // Unlike Create, the update call returns no reason text, so the failure messages come
            // only from resources.
            var updateResult = _maildomainClient.Update(updateMailDomainInfo);

            switch (updateResult)
            {
                case UpdateResult.Success:
                    Messages.Add(ResourceManager.GetResource(ResourceKeys.MaildomainSuccessfulUpdated), MessageType.Success);
                    break;
                case UpdateResult.NotUnique:
                    Messages.Add(ResourceManager.GetResource(ResourceKeys.NotUniqueField), MessageType.Error);
                    break;
                default:
                    Messages.Add(ResourceManager.GetResource(ResourceKeys.UnsuccessfulUpdate), MessageType.Error); break;

            }

            // The redirect uses the organizationId from the posted model.
            return RedirectToAction(ActionKeys.Index, ControllerKeys.Maildomain, new { organizationId = maildomainData.OrganizationId }); ;

        }


        #endregion

        #region delete-build

        /// <summary>
        /// An id of 0 and a null service result both send the user to the organizations list,
        /// because there is no organization id to return to.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [ValidateRights("Organizations-AddOrganization", PermissionActions.Alert)]
        public ActionResult DeleteMailDomain(int mailDomainId)
        {
            if (mailDomainId == 0)
            {
                Messages.Add(ResourceManager.GetResource(ResourceKeys.JsonInvalidFormat), MessageType.Error);
                return RedirectToAction(ActionKeys.Index, ControllerKeys.Organizations);
            }

            var deleteResult = _maildomainClient.Delete(mailDomainId);

            if (deleteResult == null)
            {
                Messages.Add(ResourceManager.GetResource(ResourceKeys.UnsuccessfulDelete), MessageType.Error);
                return RedirectToAction(ActionKeys.Index, ControllerKeys.Organizations);
            }
            else
            {
                // A successful delete may still carry ErrorDesc, which is added as an error after
                // the success message.
                switch (deleteResult.DeleteResult)
                {
                    case DeleteResult.Success:
                        Messages.Add(ResourceManager.GetResource(ResourceKeys.MaildomainSuccessfulDeleted), MessageType.Success);
                        if (!string.IsNullOrEmpty(deleteResult.ErrorDesc))
                            Messages.Add(deleteResult.ErrorDesc, MessageType.Error);
                        break;
                    default:
                        Messages.Add(ResourceManager.GetResource(ResourceKeys.UnsuccessfulDelete), MessageType.Error); break;
                }


                // The list to return to is taken from the OrganizationId in the delete result, not
                // from the request.
                return RedirectToAction(ActionKeys.Index, ControllerKeys.Maildomain, new { organizationId = deleteResult.OrganizationId });

            }
        }
        #endregion

        #region enable-disable-build

        /// <summary>
        /// Toggles a domain through the service, which is given only the id; the posted isDisabled
        /// and mailDomainType values are used only for the guard below.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [ValidateRights("Organizations-AddOrganization", PermissionActions.Alert)]
        public ActionResult EnableDisableMailDomain(int mailDomainId, string isDisabled, string mailDomainType)
        {
            if (mailDomainId == 0)
            {
                Messages.Add(ResourceManager.GetResource(ResourceKeys.JsonInvalidFormat), MessageType.Error);
                return RedirectToAction(ActionKeys.Index, ControllerKeys.Organizations);
            }
            // The enum member name is compared as a string, so a customer-type domain posted with
            // isDisabled "0" is refused before the service is called.
            if (mailDomainType == ExchangeDomainType.customer.ToString() && isDisabled=="0")
            {
                Messages.Add(ResourceManager.GetResource(ResourceKeys.ExgCustomMailDomain), MessageType.Error);
                return RedirectToAction(ActionKeys.Index, ControllerKeys.Organizations);
            }

            var enableDisableResult = _maildomainClient.EnableDisable(mailDomainId);

            // As with delete, a null result cannot name an organization, so the user is sent to
            // the organizations list.
            if (enableDisableResult == null)
            {
                Messages.Add(ResourceManager.GetResource(ResourceKeys.UnsuccessfulDelete), MessageType.Error);
                return RedirectToAction(ActionKeys.Index, ControllerKeys.Organizations);
            }
            else
            {
                switch (enableDisableResult.MailDomainChangeStateResult)
                {
                    case MailDomainChangeStateResult.Success:
                        Messages.Add(ResourceManager.GetResource(ResourceKeys.MaildomainSuccessfulDeleted), MessageType.Success); break;
                    default:
                        Messages.Add(ResourceManager.GetResource(ResourceKeys.UnsuccessfulDelete), MessageType.Error); break;
                }

                return RedirectToAction(ActionKeys.Index, ControllerKeys.Maildomain, new { organizationId = enableDisableResult.OrganizationId });

            }
        }


        #endregion
    }
}
