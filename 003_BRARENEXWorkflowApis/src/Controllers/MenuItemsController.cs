using System.Net.Http;
using System.Web.Http;
using BRARENEX.Common.Helpers;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.User;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Controllers;
using System;
using BRARENEX.Workflow.Apis.Models.CustomMenu;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Controller to manage Menu Items for the application.
    /// </summary>
    [RoutePrefix("panel-conf/menu-items")]
    [ValidateRights]
    public class MenuItemsController : BaseController
    {
        #region "Private Fields"
        /// <summary>
        /// Set once by injection and read-only afterwards.
        /// </summary>
        private readonly IMenuTransaction _menuTransaction;
        private readonly IUserPermissionsTransaction _userPermTransaction;
        #endregion

        #region "Constructors"
        /// <summary>
        /// Constructor to inject Transaction required for the controller.
        /// </summary>
        public MenuItemsController(IMenuTransaction menuTransaction,
                                    IUserPermissionsTransaction userPermTransaction)
        {
            _menuTransaction = menuTransaction;
            _userPermTransaction = userPermTransaction;

        }
        #endregion

        #region "Public Methods"
        /// <summary> 
        /// Action to get list of menu items that can be customized.
        /// </summary> 
        /// <returns>HttpResponseMessage containing list of menu items.</returns> 
        [HttpGet]
        [Route("~/menu-items")]
        [ValidateModel]
        public HttpResponseMessage GetAllMenuItems([FromUri] MenuItemSearchDto input)
        {
            // The "~/" route ignores the panel-conf/menu-items prefix, giving /menu-items. FromUri
            // binds the search DTO from the query string, and ValidateModel rejects it before this
            // body if it is invalid.
            input = input ?? new MenuItemSearchDto();
            input.ApiUserId = ApiUserId;
            return Request.CreateResponse(System.Net.HttpStatusCode.OK, _menuTransaction.GetAllItems(input));
        }

        /// <summary> 
        /// Action to get list of custom menus.
        /// </summary> 
        /// <returns>HttpResponseMessage containing list of custom menus.</returns> 
        [HttpGet]
        [Route("custom")]
        [ValidateModel]
        public HttpResponseMessage GetAllCustomMenus([FromUri] CustomMenuSearchDto input)
        {
            // Resolves to panel-conf/menu-items/custom and shares that path with the POST below,
            // distinguished by verb. Search input comes from the query string.
            // the entries the caller sees, unless another user is asked for
            input = input ?? new CustomMenuSearchDto();
            input.ApiUserId = ApiUserId;
            if (input.UserId == 0)
            {
                input.UserId = ApiUserId;
            }
            return Request.CreateResponse(System.Net.HttpStatusCode.OK, _menuTransaction.GetAllCustomItems(input));
        }

        /// <summary> 
        /// Action to Add custom menu.
        /// </summary> 
        /// <returns>HttpResponseMessage contains Success message.</returns> 
        [HttpPost]
        [Route("custom")]
        [Audit("CustomMenu", "AddCustomMenu", "", "input.DisplayName")]
        [ValidateModel]
        public HttpResponseMessage AddCustomMenu(CustomMenuDto input)
        {
            // The audit entry takes input.DisplayName from the request body, so renaming that
            // property requires updating the attribute string.
            input.ApiUserId = ApiUserId;
            input.OwnerId = ApiUserId;
            return Request.CreateResponse(System.Net.HttpStatusCode.OK, _menuTransaction.AddMenuCustomItems(input));
        }

        /// <summary> 
        /// Action to update custom menu.
        /// </summary> 
        /// <returns>HttpResponseMessage contains Success message.</returns> 
        [HttpPut]
        [Route("custom/{menuItemId:int:min(1)}")]
        [Audit("CustomMenu", "UpdateCustomMenuItem", "menuItemId", "")]
        [ValidateModel]
        public HttpResponseMessage UpdateCustomMenuItem(int menuItemId, CustomMenuDto input)
        {
            // The int:min(1) constraint means zero, negative or non-numeric ids never match this
            // route and do not reach the action.
            input.MenuItemId = menuItemId;
            input.ApiUserId = ApiUserId;
            return Request.CreateResponse(System.Net.HttpStatusCode.OK, _menuTransaction.UpdateCustomItems(input));
        }

        /// <summary> 
        /// Action to get custom menu item details.
        /// </summary> 
        /// <returns>HttpResponseMessage containing custom menu item details.</returns>
        [HttpGet]
        [Route("custom/{menuItemId:int:min(1)}", Name = "GetCustomMenuDetails")]
        public HttpResponseMessage GetCustomMenuDetails(int menuItemId)
        {
            // The route name allows links to this item to be generated by name. Changing the name
            // breaks any such generation.
            return Request.CreateResponse(System.Net.HttpStatusCode.OK, _menuTransaction.GetCustomItemDetails(menuItemId));
        }

        /// <summary> 
        /// Action to Delete custom menu.
        /// </summary> 
        /// <returns>HttpResponseMessage contains Success message.</returns> 
        [HttpDelete]
        [Route("custom/{menuItemId:int:min(1)}")]
        [Audit("CustomMenu", "DeleteCustomMenu", "menuItemId", "")]
        public HttpResponseMessage DeleteCustomMenu(int menuItemId)
        {
            // No ValidateModel is applied because the only input is the route id, which is already
            // constrained to int values of 1 or more.
            return Request.CreateResponse(System.Net.HttpStatusCode.OK, _menuTransaction.DeleteCustomItem(menuItemId, ApiUserId));
        }
        #endregion
    }


}
