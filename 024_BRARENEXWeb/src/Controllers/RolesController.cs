/*
 * Serves role data from ServersServiceClient to the server editing pages: role grids as partial
 * views and a role combo as JSON. GetRolesModels fetches the role catalogue for a type name,
 * "ServerRoles" or "ServerResources", and every action builds on it. The editing grid pairs that
 * catalogue with the roles already set on one server. Both grids take their client handler names
 * from the "RoleEditor" control state.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.Attributes;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Roles;
using BRARENEX.Web.Models.ServerResourcesReport;
using BRARENEX.Web.Models.ServerRoles;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// With a read-only session, concurrent requests from the same session are not serialized
    /// behind one another.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class RolesController : BaseController
    {

        /// <summary>
        /// One client per controller instance, shared by every action below.
        /// </summary>
        private readonly ServersServiceClient serversServiceClient;

        public RolesController()
        {
            this.serversServiceClient = new ServersServiceClient();
        }

        public PartialViewResult GetRolesForEditServer(int serverId, string roleType)
        {

            // These are the roles currently assigned to the server with id serverId; they become
            // the model's ServerRoles next to the full catalogue.
            var serverRoleTypes = this.serversServiceClient.GetServerRoleTypes(serverId);

            // For roleType "ServerRoles" each assigned role shows its RoleType as its display
            // name. Any other value, such as "ServerResources", shows its ResourceName instead,
            // and the comparison is exact and case-sensitive.
            var roleList = new RolesListModel
            {
                Roles = this.GetRolesModels(roleType),

                ServerRoles = serverRoleTypes.Select(s => new ServerRoleModel
                {
                    SelectedRoleId = s.SelectedRoleId,
                    RoleType = s.RoleType,
                    RoleDisplayName = roleType == "ServerRoles" ? s.RoleType : s.ResourceName
                }).ToList()
            };

            var controlStateLogic = new WebControlStateLogic();
            var webControlState = controlStateLogic.Get("RoleEditor");

            // Only ParameterName differs from the options in GetRolesForServer, so the two grids
            // keep separate client values.
            var viewOptions = new
            {
                OnBindControl = webControlState.OnBindControlAsyncGridClientFunction,
                OnControlChange = webControlState.OnControlChangeAsyncGridClientFunction,
                ParameterName = "grid_roles_editor_current_value",
                ParentControlMode = webControlState.ParentControlMode,
                // roleType - "ServerRoles" или "ServerResources"
                CheckedValues = roleType,
                DataValueField = "Value",
                DataTextField = "Text",
                Width = "500px",
                Height = "35px"
            };
            return PartialView(viewOptions: viewOptions, modelDataOptions: roleList);
        }

        public ActionResult GetRolesCombo(bool resourceName = false)
        {
            var sPresentationStartRow = this.Request.QueryString["skip"];
            var sPresentationEndRow = this.Request.QueryString["take"];

            int presentationStartRow = 0, presentationEndRow = int.MaxValue;

            if (!string.IsNullOrEmpty(sPresentationStartRow))
                presentationStartRow = int.Parse(sPresentationStartRow);

            if (!string.IsNullOrEmpty(sPresentationEndRow))
                presentationEndRow = int.Parse(sPresentationEndRow);


            // resourceName picks the catalogue: true gives the "ServerResources" roles and false
            // the "ServerRoles" ones. Each role becomes an option whose value is its role id.
            var viewModelRoles = this.GetRolesModels(resourceName ? "ServerResources" : "ServerRoles").Select(c => this.ParseRoleForCombobox(c)).ToList();

            var dataOptions = JsonConvert.SerializeObject(viewModelRoles, Formatting.Indented,
                new JsonSerializerSettings
                {
                    ReferenceLoopHandling = ReferenceLoopHandling.Ignore
                });

            // the serialized list is the answer as it is (the pages read an array of Value and
            // DisplayName, which Json() of the string would hand them as one string)
            return Content(dataOptions, "application/json");
        }


        public PartialViewResult GetRolesForServer(string roleType)
        {
            // Unlike GetRolesForEditServer, the model here is the bare catalogue list, without the
            // roles of any one server.
            var roleList = this.GetRolesModels(roleType);

            var controlStateLogic = new WebControlStateLogic();
            var webControlState = controlStateLogic.Get("RoleEditor");

            var viewOptions = new
            {
                OnBindControl = webControlState.OnBindControlAsyncGridClientFunction,
                OnControlChange = webControlState.OnControlChangeAsyncGridClientFunction,
                ParameterName = "grid_server_roles_editor_current_value",
                ParentControlMode = webControlState.ParentControlMode,
                CheckedValues = roleType,
                DataValueField = "Value",
                DataTextField = "Text",
                Width = "500px",
                Height = "35px"
            };
            return PartialView(viewOptions: viewOptions, modelDataOptions: roleList);
        }

        /// <summary>
        /// The roles of the catalogue of the given server type (every role when none is given).
        /// </summary>
        private IList<RoleModel> GetRolesModels(string roleType)
        {
            // Returns the Roles list of the service answer as it comes, with no further filtering
            // here.
            return this.serversServiceClient.GetRolesNew(roleType).Roles;
        }

        private AyncComboboxDataOptionModel ParseRoleForCombobox(RoleModel role)
        {
            // The value is the text of RoleId, so 12 becomes "12" and combo selections carry the
            // role id rather than a name.
            return new AyncComboboxDataOptionModel
            {
                Value = role.RoleId.ToString(),
                DisplayName = role.DisplayName
            };
        }

    }
}
