using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Web.SessionState;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.CResource;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.Organizations;
using BRARENEX.Web.Models.Setting;
using BRARENEX.Web.Models.Shared;
using HCOrganizations = BRARENEX.Web.Models.Organizations;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Common.Logging;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// ReadOnly session lets requests from one session run in parallel instead of being serialized
    /// on the session lock, but no action here can store values in session.
    /// </summary>
    [System.Web.Mvc.SessionState(SessionStateBehavior.ReadOnly)]
    public class ExchangeDistributionListController : BaseController
    {
        /// <summary>
        /// A fresh client is built for each controller instance, and MVC creates one controller per
        /// request, so the client is never shared between requests.
        /// </summary>
        private readonly ExchangeDistributionListServiceClient _serviceClient;

        public ExchangeDistributionListController()
        {
            _serviceClient = new ExchangeDistributionListServiceClient();
        }

        /// <summary>
        /// The listId comes from the route or query string; a missing or non-numeric value fails
        /// model binding before the action runs.
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult DistributionListDashboard(int listId)
        {
            return null;
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult Index(int organizationId, string organizationName = "")
        {
            return null;
        }

        public PartialViewResult ListDistributionList(ExchangeDistributionListSearchModel distributions)
        {
            return null;
        }

        [HttpGet]
        [LayoutInjecter(Layouts.Detail)]
        [ValidateRights("ExchangeDistributionList-AddExchangeDistributionList", PermissionActions.Alert)]
        public ActionResult AddDistributionList(int organizationId)
        {
            return null;
        }

        /// <summary>
        /// Without a verb attribute this matches any verb, but MVC prefers an overload whose
        /// selector matches, so posts to this name go to the [HttpPost] version.
        /// </summary>
        public ActionResult DistributionListSendOnBehalf(int distributionListId)
        {
            return null;
        }

        /// <summary>
        /// Same name as the [HttpPost] overload below; a GET reaches this one because that overload
        /// rejects other verbs.
        /// </summary>
        public ActionResult DistributionListAcceptedSenders(int distributionListId)
        {
            return null;
        }

        /// <summary>
        /// Pairs with the [HttpPost] overload of the same name, which takes posts.
        /// </summary>
        public ActionResult DistributionListRejectedSenders(int distributionListId)
        {
            return null;
        }

        /// <summary>
        /// Pairs with the [HttpPost] overload of the same name, which takes posts.
        /// </summary>
        public ActionResult EditDistributionListAdministrator(int distributionListId)
        {
            return null;
        }

        /// <summary>
        /// Pairs with the [HttpPost] overload of the same name, which takes posts.
        /// </summary>
        public ActionResult EditDistributionListMember(int distributionListId)
        {
            return null;
        }

        [LayoutInjecter(Layouts.Browse)]
        public ActionResult GetDistributionListMembers(int id, string formId, string containerId, string returnProperty)
        {
            return null;
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult ListDistributionListMembers(UserMailboxRecipientsModel recipientsModel)
        {
            return null;
        }

        [LayoutInjecter(Layouts.Browse)]
        public ActionResult GetDistributionListAdministrators(int id, string formId, string containerId, string returnProperty)
        {
            return null;
        }

        public JsonResult GetRecipientType(bool isActiveDirectory = false)
        {
            return null;
        }

        public ActionResult EditAdvanceProperties(int distributionListId)
        {
            return null;
        }

        [HttpGet]
        public JsonResult GetAllExgCResources(int organizationId)
        {
            return null;
        }

        public ActionResult EditDistributionListEmailAddresses(int distributionListId)
        {
            return null;
        }

        [HttpPost]
        public ActionResult AddDistributionList(ExchangeDistributionListModel model)
        {
            return null;
        }

        [HttpPost]
        public ActionResult SaveDistributionListSendOnBehalf(
            ExchangeDistributionListSendOnBehalfModel distributionListRecipients)
        {
            return null;
        }

        [HttpPost]
        public ActionResult DistributionListAcceptedSenders(
            ExchangeDistributionListAcceptedSenderModel distributionListAcceptedSender)
        {
            return null;
        }

        [HttpPost]
        public ActionResult DistributionListRejectedSenders(
            ExchangeDistributionListRejectedSenderModel distributionListRejectedSender)
        {
            return null;
        }

        [HttpPost]
        public ActionResult EditDistributionListAdministrator(ExchangeDistributionListAdminModel model)
        {
            return null;
        }

        [HttpPost]
        public ActionResult EditDistributionListMember(ExchangeDistributionListMemberModel distributionListMembers)
        {
            return null;
        }

        public ActionResult DeleteDistributionList(int distributionListId)
        {
            return null;
        }

        /// <summary>
        /// Private, so MVC never exposes it as an action; containerId defaults to empty for callers
        /// that have no container.
        /// </summary>
        private bool ValidateMembers(int distributionListId, string existingRecipients, string recipients,
            string containerId = "")
        {
            return true;
        }

        [HttpPost]
        public ActionResult EditAdvanceProperties(
            ExchangeDistributionListAdvancePropertiesModel distributionListPropertiesModel)
        {
            return null;
        }

        #region "Email Address Operation"

        public PartialViewResult ListDistributionListEmailAddresses(int distributionListId)
        {
            return null;
        }

        /// <summary>
        /// organizationMSOLId defaults to empty so callers that have no such id can leave it out.
        /// </summary>
        public JsonResult AddDistributionListEmailAddresses(int distributionListId, string emailaddress,
            string organizationMSOLId = "")
        {
            return null;
        }

        public JsonResult DeleteDistributionListEmailAddresses(int distributionListId, string emailaddress,
            string organizationMSOLId = "")
        {
            return null;
        }

        public JsonResult SetPrimaryDistributionListEmailAddresses(int distributionListId, string emailaddress,
            string organizationMSOLId = "")
        {
            return null;
        }

        [LayoutInjecter(Layouts.Browse)]
        public ActionResult GetUserMailboxRecipients(int distributionListId, string formId, bool flag = false)
        {
            return null;
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult ListMbxUsers(UserMailboxRecipientsModel userMailboxRecipientsModel)
        {
            return null;
        }

        [LayoutInjecter(Layouts.Browse)]
        public ActionResult GetRecipients(int organizationId)
        {
            return null;
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult ListRecipients(UserMailboxRecipientsModel userMailboxRecipientsModel)
        {
            return null;
        }

        #endregion

        #region "Existing Distribution List"

        [LayoutInjecter(Layouts.Browse)]
        public ActionResult GetExistingDistributionList(int organizationId, int serverRoleId, string organizationName,
            string listType, string mailDomainName)
        {
            return null;
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult ListExistingDistributionLists(int organizationId, int serverRoleId, string organizationName,
            string listType, string mailDomainName, string recipientName = "")
        {
            return null;
        }

        #endregion
    }
}
