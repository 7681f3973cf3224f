using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Common.Enums;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Enums;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    public partial class BaseController
    {
        /// <summary>
        /// The checks of the caller's rights the actions make before they act.
        /// </summary>
        protected ApiServices ApiServices => new ApiServices(Request, AccessTokenDetails);

        /// <summary>
        /// Who the request's token is for.
        /// </summary>
        protected AccessTokenDetails AccessTokenDetails => new AccessTokenDetails
        {
            UserId = ApiUserId,
            OwnerId = ApiUserOwnerId,
            UserName = ApiUserName,
            IsHost = IsHost
        };
    }

    /// <summary>
    /// The caller a request's token names.
    /// </summary>
    public class AccessTokenDetails
    {
        public int UserId { get; set; }
        public int OwnerId { get; set; }
        public string UserName { get; set; }

        /// <summary>
        /// The host's users hold every resource.
        /// </summary>
        public bool IsHost { get; set; }
    }

    /// <summary>
    /// The resources of the business assets a caller holds (tenancy BusinessAssetManagement): all
    /// for the host, else those added for the caller or its reseller.
    /// </summary>
    public class BusinessAssetManagement
    {
        private readonly AccessTokenDetails _token;

        public BusinessAssetManagement(AccessTokenDetails token)
        {
            _token = token;
        }

        public IEnumerable<ControlServers> ControlServers
        {
            get
            {
                using (var scope = new UnitOfWorkScope(true))
                {
                    return scope.Repository<ControlServers>().GetAll()
                        .Where(c => _token.IsHost || c.ResellerId == _token.UserId || c.ResellerId == _token.OwnerId || c.UserId == _token.UserId)
                        .ToList();
                }
            }
        }
    }

    /// <summary>
    /// Rights checks on the caller of a request: a refusal ends the request (403, or 404 for a
    /// resource the caller does not hold).
    /// </summary>
    public class ApiServices
    {
        private readonly HttpRequestMessage _request;
        private readonly AccessTokenDetails _token;

        public ApiServices(HttpRequestMessage request, AccessTokenDetails token)
        {
            _request = request;
            _token = token;
        }

        /// <summary>
        /// The caller's role must permit the action (a read, else a write) on the feature.
        /// </summary>
        public void ValidateUserRights(string feature, string action)
        {
            var permissions = (IUserPermissionsTransaction)_request.GetDependencyScope().GetService(typeof(IUserPermissionsTransaction));
            var method = action == eActions.ControlServersRead.ToDescriptionString() ? HttpMethod.Get : HttpMethod.Post;
            if (_token.UserId == 0 || !permissions.ValidateUserRolePermissions(_token.UserId, feature, method))
            {
                Refuse(HttpStatusCode.Forbidden);
            }
        }

        /// <summary>
        /// The caller may list the feature's resources.
        /// </summary>
        public void ValidateUserAccessRights(string feature, string action)
        {
            ValidateUserRights(feature, action);
        }

        /// <summary>
        /// The caller may act on the feature and holds the resource.
        /// </summary>
        public void ValidateUserAccessRights(string feature, string action, int resourceId, eResourceType resourceType)
        {
            ValidateUserRights(feature, action);
            ValidateResourceWithTenancy(_token, eTenancyInterfaces.BusinessAssetManagement,
                x => resourceType == eResourceType.ControlServers ? x.ControlServers.FirstOrDefault(c => c.ID == resourceId) : null);
        }

        /// <summary>
        /// The caller may act on the feature for the reseller named by the data: its own, or any
        /// when it is the host's.
        /// </summary>
        public void ValidateUserAccessDataRights(string feature, string action, string resellerOptionName, int resellerId)
        {
            ValidateUserRights(feature, action);
            if (resellerId > 0 && !_token.IsHost && resellerId != _token.UserId && resellerId != _token.OwnerId)
            {
                Refuse(HttpStatusCode.Forbidden);
            }
        }

        /// <summary>
        /// The resource the lookup finds in the caller's tenancy; none ends the request with 404.
        /// </summary>
        public T ValidateResourceWithTenancy<T>(AccessTokenDetails token, eTenancyInterfaces tenancy, Func<BusinessAssetManagement, T> lookup) where T : class
        {
            var resource = lookup(new BusinessAssetManagement(token));
            if (resource == null)
            {
                Refuse(HttpStatusCode.NotFound);
            }
            return resource;
        }

        private void Refuse(HttpStatusCode statusCode)
        {
            throw new HttpResponseException(statusCode == HttpStatusCode.Forbidden
                ? _request.CreateResponse(statusCode, BRARENEX.Workflow.Apis.Environment.RestStatusCodes.Error.PermissioneDeny)
                : _request.CreateResponse(statusCode));
        }
    }
}
