using System.Threading.Tasks;
using BRARENEX.Workflow.Apis.Constants;
using BRARENEX.Workflow.Apis.Models.PermissionCategory;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public partial interface IUserPermissionsTransaction
    {
        /// <summary>
        /// Whether the user may do that with the feature in the organization: it has rights over the
        /// organization's owner and its role's restrictions allow it.
        /// </summary>
        Task<bool> CheckPermission(int organizationId, int userId, EnumRole role, EnumFeaturePermissionMappings feature, EnumFeatureType featureType);

        /// <summary>
        /// What the user's role lets it do with the feature over its own resources.
        /// </summary>
        Task<PermittedResourceListDto> GetPermittedProperties(int organizationId, int userId, EnumRole role, EnumFeaturePermissionMappings feature);
    }
}
