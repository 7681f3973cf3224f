using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Constants;
using BRARENEX.Workflow.Apis.Models.PermissionCategory;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class UserPermissionsTransaction
    {
        #region Feature permissions

        public Task<bool> CheckPermission(int organizationId, int userId, EnumRole role, EnumFeaturePermissionMappings feature, EnumFeatureType featureType)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var organization = scope.Repository<Organization>().GetById(organizationId);
                return Task.FromResult(organization != null
                    && (role == EnumRole.Msp || userId == 0 || ValidateRights(userId, organization.OwnerId))
                    && Allows(userId, feature, featureType));
            }
        }

        public Task<PermittedResourceListDto> GetPermittedProperties(int organizationId, int userId, EnumRole role, EnumFeaturePermissionMappings feature)
        {
            return Task.FromResult(new PermittedResourceListDto
            {
                PermissionAssigned = Enum.GetValues(typeof(EnumFeatureType)).Cast<EnumFeatureType>()
                    .Where(featureType => Allows(userId, feature, featureType))
                    .Select(featureType => new PermittedResourceDto { FeatureType = featureType, OwnerId = userId }).ToList()
            });
        }

        /// <summary>
        /// The role's restriction of the panel's permission named after the feature (SharePointManagement: "SharePoint"):
        /// viewing is reading, creating writing, deleting deleting, the rest updating.
        /// </summary>
        private bool Allows(int userId, EnumFeaturePermissionMappings feature, EnumFeatureType featureType)
        {
            var method = featureType == EnumFeatureType.View ? HttpMethod.Get
                : featureType == EnumFeatureType.Create ? HttpMethod.Post
                : featureType == EnumFeatureType.Delete ? HttpMethod.Delete : HttpMethod.Put;
            return ValidateUserRolePermissions(userId, feature.ToString().Replace("Management", string.Empty), method);
        }

        #endregion
    }
}
