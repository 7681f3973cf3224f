/*
 * Serves pages and JSON for listing and deleting an organization's Skype SIP domains, passing each
 * request to a service client created with the controller. Index renders the page with a search
 * model set to page 1, ListSIPDomains renders the list as a partial view, and the JSON actions
 * return the service results as they come back.
 */
using System.Web.Mvc;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Skype;
using System;
using BRARENEX.Web.Common.ServiceClients;
using System.Collections.Generic;

namespace BRARENEX.Web.Controllers
{
  /// <summary>
  /// Read-only session state lets requests from the same session run at the same time, but any
  /// session writes in these actions would not be saved.
  /// </summary>
  [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
  public class SkypeSIPDomainsController : BaseController
  {
    private readonly SkypeSIPDomainsServiceClient _SkypeSIPDomainsServiceClient;

    public SkypeSIPDomainsController()
    {
      _SkypeSIPDomainsServiceClient = new SkypeSIPDomainsServiceClient();
    }

		[LayoutInjecter(Layouts.List)]
		public ActionResult Index(int organizationId, string organizationName)
    {
      ViewBag.OrganizationName = organizationName;
      return View("Index", new SkypeSIPDomainSearchModel { OrganizationId = organizationId, CurrentPage = 1 });
    }

    public PartialViewResult ListSIPDomains(SkypeSIPDomainSearchModel searchModel)
    {
      var sipDomains = _SkypeSIPDomainsServiceClient.GetAllSkypeSIPDomains(searchModel ?? new SkypeSIPDomainSearchModel());
      // A null service result becomes an empty list, so the partial view always gets a non-null
      // SipDomains.
      return PartialView("ListSIPDomains", sipDomains ?? new SkypeSIPDomainsModel { SipDomains = new List<SkypeSIPDomainModel>() });
    }

    public ActionResult DeleteSIPDomain(int sipdomainId, int organizationId = 0)
    {
      // AllowGet allows plain GET requests to call delete; organizationId is 0 when the request
      // leaves it out.
      return Json(_SkypeSIPDomainsServiceClient.DeleteSkypeSIPDomain(sipdomainId, organizationId), JsonRequestBehavior.AllowGet);
    }

    public JsonResult ListAllSIPDomains(int organizationId)
    {
      var sipDomains = _SkypeSIPDomainsServiceClient.GetAllSkypeSIPDomains(new SkypeSIPDomainSearchModel { OrganizationId = organizationId });
      // If either the response or its list is null, the action returns an empty JSON array.
      return Json(sipDomains?.SipDomains ?? new List<SkypeSIPDomainModel>(), JsonRequestBehavior.AllowGet);
    }
  }
}
