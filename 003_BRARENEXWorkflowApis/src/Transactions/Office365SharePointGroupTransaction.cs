/*
 * Runs SharePoint group operations for an organization's Office 365 tenant by forwarding each
 * request to an SPGroupClient. Every public method takes the same path: it opens a unit-of-work
 * scope, loads the organization by the request's OrganizationId, builds a client from the
 * request's CltOrSrvSecret and the organization's Name and BaseUri, converts the request with
 * DataConverterDto, calls the client, and converts the reply back. The client and the scope are
 * disposed by nested using blocks, client first, when the method returns or throws.
 * GetSharePointGroupUsers is the one method that maps its reply by hand.
 */
using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Logging;
using BRARENEX.Common.Provisioning.Dtos.Office365;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Provisioning.Endpoints.Office365;
using BRARENEX.Workflow.Amazon;
using BRARENEX.Workflow.Apis.Models.Office365;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.SharePoint;
using BRARENEX.Workflow.Apis.Providers;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Web;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class Office365SharePointGroupTransaction : Office365BaseTransaction, IOffice365SharePointGroupTransaction
    {
        #region Properties

        /// <summary>
        /// Backing field for Endpoints; it stays null until the getter first reads it or a caller
        /// assigns it.
        /// </summary>
        private IEndpointsTransaction _endpoints;

        public IEndpointsTransaction Endpoints
        {
            get
            {
                // Lazily creates a default EndpointsTransaction on the first read and returns that
                // same instance after that. Assigning null through the setter makes the next read
                // create a new default instance.
                return _endpoints ?? (_endpoints = new EndpointsTransaction());
            }
            set
            {
                _endpoints = value;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Creates a group through the client and returns the client's status converted to the API
        /// StatusDto.
        /// </summary>
        public StatusDto AddSharePointGroup(Office365SharePointGroupDto sharePointGroupDto)
        {
            using (var scope = CreateUnitOfWorkScope())
            {

                // The organization lookup runs inside the scope opened above. The stored
                // organization supplies only the tenant name and base URI. The secret passed to
                // the client always comes from the incoming request.
                var organization = GetOrganization(sharePointGroupDto.OrganizationId);

                using (var provisioningClient =
                    new SPGroupClient(sharePointGroupDto.CltOrSrvSecret, organization.Name, organization.BaseUri))
                {
                    // Converts to the provisioning DTO shape that SPGroupClient expects. The
                    // result is converted back the same way, so callers never see provisioning
                    // types.
                    var pDto = DataConverterDto.ConvertDto(sharePointGroupDto);
                    var result = provisioningClient.AddSharePointGroup(pDto);

                    return DataConverterDto.ConvertPDto(result);
                }
            }
        }

        /// <summary>
        /// Same flow as AddSharePointGroup, but takes the dedicated delete DTO and calls the
        /// client's DeleteSharePointGroup.
        /// </summary>
        public StatusDto DeleteSharePointGroup(Office365SharePointGroupDeleteDto groupDeleteDto)
        {
            using (var scope = CreateUnitOfWorkScope())
            {

                var organization = GetOrganization(groupDeleteDto.OrganizationId);

                using (var provisioningClient =
                    new SPGroupClient(groupDeleteDto.CltOrSrvSecret, organization.Name, organization.BaseUri))
                {
                    var pDto = DataConverterDto.ConvertDto(groupDeleteDto);
                    var result = provisioningClient.DeleteSharePointGroup(pDto);

                    return DataConverterDto.ConvertPDto(result);
                }
            }
        }

        /// <summary>
        /// Lists the groups of a site. The request is a SharePointSiteDto rather than a group DTO,
        /// so OrganizationId and CltOrSrvSecret are read from the site request.
        /// </summary>
        public Office365SharePointGroupListDto GetSharePointSiteGroups(SharePointSiteDto spSiteDto)
        {
            using (var scope = CreateUnitOfWorkScope())
            {

                var organization = GetOrganization(spSiteDto.OrganizationId);

                using (var provisioningClient =
                    new SPGroupClient(spSiteDto.CltOrSrvSecret, organization.Name, organization.BaseUri))
                {
                    var pDto = DataConverterDto.ConvertDto(spSiteDto);
                    var result = provisioningClient.GetSharePointSiteGroups(pDto);

                    return DataConverterDto.ConvertPDto(result);
                }
            }
        }
        /// <summary>
        /// Returns the members of a group. The provisioning user list is copied field by field
        /// instead of going through DataConverterDto.
        /// </summary>
        public Office365SharePointUserListDto GetSharePointGroupUsers(Office365SharePointGroupDto sharePointGroupDto)
        {
            using (var scope = CreateUnitOfWorkScope())
            {

                var organization = GetOrganization(sharePointGroupDto.OrganizationId);

                using (var provisioningClient =
                    new SPGroupClient(sharePointGroupDto.CltOrSrvSecret, organization.Name, organization.BaseUri))
                {
                    var pDto = DataConverterDto.ConvertDto(sharePointGroupDto);
                    var result = provisioningClient.GetSharePointGroupUsers(pDto);

                    var apiUsers = new List<Office365SharePointUserDto>();

                    // A null or empty Users collection leaves apiUsers empty. For example, a reply
                    // with 3 users yields 3 DTOs, and a reply with Users == null yields SpUsers
                    // with 0 items rather than null.
                    if (result.Users != null && result.Users.Any())
                    {
                        // Copies only Id, Title, LoginName and UserPrincipalName from each
                        // provisioning user.
                        apiUsers.AddRange(result.Users.Select(user => new Office365SharePointUserDto()
                        {
                            Id = user.Id,
                            Title = user.Title,
                            LoginName = user.LoginName,
                            UserPrincipalName = user.UserPrincipalName
                        }));
                    }

                    var listDto = new Office365SharePointUserListDto()
                    {
                        SpUsers = apiUsers
                    };

                    return listDto;
                }
            }
        }

        /// <summary>
        /// Reads the roles assigned to a group and converts the client's role list to
        /// SharePointRoleListDto.
        /// </summary>
        public SharePointRoleListDto GetSharePointGroupRoles(Office365SharePointGroupDto sharePointGroupDto)
        {
            using (var scope = CreateUnitOfWorkScope())
            {

                var organization = GetOrganization(sharePointGroupDto.OrganizationId);

                using (var provisioningClient =
                    new SPGroupClient(sharePointGroupDto.CltOrSrvSecret, organization.Name, organization.BaseUri))
                {
                    var pDto = DataConverterDto.ConvertDto(sharePointGroupDto);
                    var result = provisioningClient.GetSharePointGroupRoles(pDto);

                    return DataConverterDto.ConvertPDto(result);
                }
            }
        }

        /// <summary>
        /// Despite the Add name, this calls the client's SetSharePointGroupRoles. The roles to
        /// apply travel inside the same group DTO used by the other group calls.
        /// </summary>
        public StatusDto AddSharePointGroupRoles(Office365SharePointGroupDto sharePointGroupDto)
        {
            using (var scope = CreateUnitOfWorkScope())
            {

                var organization = GetOrganization(sharePointGroupDto.OrganizationId);

                using (var provisioningClient =
                    new SPGroupClient(sharePointGroupDto.CltOrSrvSecret, organization.Name, organization.BaseUri))
                {
                    var pDto = DataConverterDto.ConvertDto(sharePointGroupDto);
                    var result = provisioningClient.SetSharePointGroupRoles(pDto);

                    return DataConverterDto.ConvertPDto(result);
                }
            }
        }

        /// <summary>
        /// Counterpart of AddSharePointGroupRoles that calls the client's
        /// UnSetSharePointGroupRoles. It takes the same Office365SharePointGroupDto, so the roles
        /// to remove are carried in the same shape as the roles to add.
        /// </summary>
        public StatusDto RemoveharePointGroupRoles(Office365SharePointGroupDto sharePointGroupDto)
        {
            using (var scope = CreateUnitOfWorkScope())
            {

                var organization = GetOrganization(sharePointGroupDto.OrganizationId);

                using (var provisioningClient =
                    new SPGroupClient(sharePointGroupDto.CltOrSrvSecret, organization.Name, organization.BaseUri))
                {
                    var pDto = DataConverterDto.ConvertDto(sharePointGroupDto);
                    var result = provisioningClient.UnSetSharePointGroupRoles(pDto);

                    return DataConverterDto.ConvertPDto(result);
                }
            }
        }

        /// <summary>
        /// Adds the users carried in the group DTO to the group via the client's
        /// AddSharePointGroupUsers and returns the converted status.
        /// </summary>
        public StatusDto AddSharePointGroupUsers(Office365SharePointGroupDto sharePointGroupDto)
        {
            using (var scope = CreateUnitOfWorkScope())
            {

                var organization = GetOrganization(sharePointGroupDto.OrganizationId);

                using (var provisioningClient =
                    new SPGroupClient(sharePointGroupDto.CltOrSrvSecret, organization.Name, organization.BaseUri))
                {
                    var pDto = DataConverterDto.ConvertDto(sharePointGroupDto);
                    var result = provisioningClient.AddSharePointGroupUsers(pDto);

                    return DataConverterDto.ConvertPDto(result);
                }
            }
        }

        /// <summary>
        /// Mirror of AddSharePointGroupUsers. It sends the same DTO shape to the client's
        /// RemoveSharePointGroupUsers.
        /// </summary>
        public StatusDto RemoveSharePointGroupUsers(Office365SharePointGroupDto sharePointGroupDto)
        {
            using (var scope = CreateUnitOfWorkScope())
            {

                var organization = GetOrganization(sharePointGroupDto.OrganizationId);

                using (var provisioningClient =
                    new SPGroupClient(sharePointGroupDto.CltOrSrvSecret, organization.Name, organization.BaseUri))
                {
                    var pDto = DataConverterDto.ConvertDto(sharePointGroupDto);
                    var result = provisioningClient.RemoveSharePointGroupUsers(pDto);

                    // The status is converted while the client is still open, and the client is
                    // disposed only after the return value has been built.
                    return DataConverterDto.ConvertPDto(result);
                }
            }
        }
        #endregion
    }
}
