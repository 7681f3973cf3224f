using Autofac.Integration.WebApi;
using BRARENEX.Workflow.Apis.Models.InboxFolderRules;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.UserRoles;
using BRARENEX.Workflow.Apis.Transactions.Helper;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;

namespace BRARENEX.Workflow.Apis.Attributes.Filters
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false)]
    public class ValidateRightsAttribute : ActionFilterAttribute, IAutofacActionFilter
    {
        #region ==========Variables==========
        private IUserPermissionsTransaction _UserPermissions;
        public IUserPermissionsTransaction UserPermissions { get => _UserPermissions; set => _UserPermissions = value; }

        #endregion ======variables=========

        #region ==========Functions==========
        public override void OnActionExecuting(HttpActionContext actionContext)
        {
            
        }
        #endregion =========Functions=====
    }
}
