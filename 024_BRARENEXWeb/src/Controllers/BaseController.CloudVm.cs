using System.Linq;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.CloudVirtualization;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// What the cloud machine pages share: their provisioning handler, the OS templates and images
    /// they offer, the transfer regions, and the not-found answers.
    /// </summary>
    public partial class BaseController
    {
        #region Cloud machines

        private ProvisionCloudServerHandler _provisionCloudServerHandler;

        /// <summary>
        /// The provisioning handler of this request's cloud machine page.
        /// </summary>
        protected ProvisionCloudServerHandler provisionCloudServerHandler
        {
            get { return _provisionCloudServerHandler ?? (_provisionCloudServerHandler = new ProvisionCloudServerHandler(this)); }
        }

        /// <summary>
        /// Whether the request posts a form.
        /// </summary>
        protected bool IsPostBack
        {
            get { return string.Equals(Request.HttpMethod, "POST", System.StringComparison.OrdinalIgnoreCase); }
        }

        /// <summary>
        /// The Amazon OS templates a machine can be made from (ViewBag.OsTemplates: id and name) and
        /// the servers holding them (ViewBag.OsTemplateServerIds).
        /// </summary>
        protected void ListOsTemplateItems()
        {
            var templates = AmazonOsTemplates();
            ViewBag.OsTemplates = new SelectList(templates, "CloudOsTemplateId", "DisplayName");
            ViewBag.OsTemplateServerIds = templates.Select(t => t.ServerId).Distinct().ToList();
        }

        /// <summary>
        /// The machine images (AMIs) of those templates (ViewBag.CloudVirtualMachineImages: id and image).
        /// </summary>
        protected void CloudVirtualMachineImages()
        {
            ViewBag.CloudVirtualMachineImages = new SelectList(AmazonOsTemplates(), "CloudOsTemplateId", "IaasRefId");
        }

        /// <summary>
        /// The Amazon regions the source machine can be transferred to, each with its data center
        /// (those of the OS templates); a region or data center id other than "-1" keeps that one alone.
        /// </summary>
        protected AmazonTransferParametersModel PopulateAmazonTransferParameters(CloudVirtualMachineProvisionModel sourceServer, string regionId, string datacenterId)
        {
            var regions = AmazonOsTemplates().Select(t => t.Location).Where(l => !string.IsNullOrEmpty(l)).Distinct()
                .Select((location, i) => new CloudRegionModel
                {
                    RegionId = i + 1,
                    Name = location,
                    Datacenters = { new CloudDatacenterModel { DatacenterId = i + 1, Name = location } }
                })
                .Where(r => regionId == "-1" || r.RegionId.ToString() == regionId)
                .Where(r => datacenterId == "-1" || r.Datacenters.Any(d => d.DatacenterId.ToString() == datacenterId))
                .ToList();
            return new AmazonTransferParametersModel { Regions = regions };
        }

        /// <summary>
        /// Ends the request with "not found".
        /// </summary>
        protected void redirectNotFound()
        {
            throw new HttpException(404, "Not found");
        }

        /// <summary>
        /// The action's view when what it is about exists, "not found" otherwise.
        /// </summary>
        protected ActionResult InvokeHttp404(bool exists)
        {
            return exists ? (ActionResult)View() : HttpNotFound();
        }

        protected System.Collections.Generic.IList<CloudOsTemplateModel> AmazonOsTemplates()
        {
            return new AmazonServiceClient().GetAllAmazonOsTemplates(new CloudOsTemplateSearchModel())?.CloudOsTemplates
                   ?? new System.Collections.Generic.List<CloudOsTemplateModel>();
        }

        #endregion

        #region Virtual machines

        /// <summary>
        /// The names a virtual machine goes by on the pages (resource set "list-vm").
        /// </summary>
        protected string VirtualMachine_Singular => Localizer.T("list-vm", "VirtualMachine_Singular");

        protected string VirtualMachine_Plural => Localizer.T("list-vm", "VirtualMachine_Plural");

        /// <summary>
        /// The address of the panel's server that serves this request (its settings are kept by it).
        /// </summary>
        protected string ServerIp => Request?.ServerVariables["LOCAL_ADDR"];

        /// <summary>
        /// The signed-in user's menu items of a module's page tool bar (the menu type is the page's name).
        /// </summary>
        protected BRARENEX.Web.Models.User.MenuItemsModel GetPageToolBar(int module, string pageName)
        {
            return new MenuItemsServiceClient().GetMenuItems(new BRARENEX.Web.Models.User.MenuItemSearchModel { UserId = UserId, MenuType = pageName });
        }

        #endregion
    }
}
