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
  /// Read-only session lets this controller's requests from one session run concurrently instead of
  /// queuing on the session lock; session values written here are not saved.
  /// </summary>
  [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
  public class SkypeSIPDomainsController : BaseController
  {
    private readonly SkypeSIPDomainsServiceClient _SkypeSIPDomainsServiceClient;

    /// <summary>
    /// MVC builds a new controller for each request, so each request gets its own service client.
    /// </summary>
    public SkypeSIPDomainsController()
    {
      _SkypeSIPDomainsServiceClient = new SkypeSIPDomainsServiceClient();
    }

		[LayoutInjecter(Layouts.List)]
		public ActionResult Index(int organizationId, string organizationName)
    {
      return null;
    }

    public PartialViewResult ListSIPDomains(SkypeSIPDomainSearchModel searchModel)
    {
      return null;
    }

    public ActionResult DeleteSIPDomain(int sipdomainId)
    {
      return null;
    }

    public JsonResult ListAllSIPDomains(int organizationId)
    {
      return null;
    }
  }
}
