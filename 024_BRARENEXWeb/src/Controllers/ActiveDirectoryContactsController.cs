#region

using System;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.ActiveDirectory;

#endregion

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// Read-only session state lets concurrent requests from one session run without waiting on the
    /// session lock. Values written to Session in these actions are not saved.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
	public class ActiveDirectoryContactsController : BaseController
	{
		#region Fields

	    private readonly ActiveDirectoryContactsServiceClient _activeDirectoryContactsServiceClient;

	    #endregion

		#region Action Results

        #region General Profile

        #region Organization Detail
        
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult Dashboard(int id, string subOuName = "")
        {
            return null;
        }
        #endregion

        #region List


        [LayoutInjecter(Layouts.List)]
	    public ActionResult Index(int organizationId, string organizationName, bool fromSubOus = false, string subOuName = "")
        {
            return null;
        }


        public PartialViewResult ListActiveDirectoryContacts(ActiveDirectoryObjectSearchModel searchModel)
        {
            return null;
        }
        #endregion

        #region Add Active Directory Contact
        /// <summary>
        /// The GET overload shows the add form. The POST overload below shares its name, so the
        /// form posts back to the same action URL.
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        public ViewResult AddActiveDirectoryContact(int organizationId, string subOuName = "")
        {
            return null;
        }

        /// <summary>
        /// Only POST requests are routed here. GET requests with the same action name go to the
        /// overload above.
        /// </summary>
        [HttpPost]
        public ActionResult AddActiveDirectoryContact(ActiveDirectoryContactModel model) 
        {
            return null;
        }

        #endregion

	    #region Edit Active Directory Contact

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult EditActiveDirectoryUser(int id)
        {
            return null;
        }

        /// <summary>
        /// Limited to POST, so the profile change happens only when a form is submitted, not when a
        /// link is followed or a page is reloaded.
        /// </summary>
        [HttpPost]
        public ActionResult UpdateGeneralProfile(EditActiveDirectoryContactModel model) 
        {
            return null;
        }

        #endregion

	    #region Delete Active Directory Contact

        public ActionResult DeleteActiveDirectoryContact(int id)
        {
            return null;
        }

        #endregion

        #region Active Directory Contact User General Profile

        public ActionResult ActiveDirectoryContactGeneralProfile(int contactId)
        {
            return null;
        }

        #endregion
        #endregion

        #endregion
    }
}
