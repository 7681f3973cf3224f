using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.ActiveDirectory;
using BRARENEX.Workflow.Apis.Models.ServerResourcesReport;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Servers;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System;
using System.Linq;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions;

namespace BRARENEX.Workflow.Apis.Controllers
{
    ///<summary>
    ///active-directory
    /// API names in the Section should be plural like GetRoles GetUsers 
    /// Api Should follow singular responsibility principle
    ///</summary>
    [ValidateRights]
    [RoutePrefix("active-directory")]
    public class ActiveDirectoryObjectController : BaseController
    {
        /// <summary>
        /// All transactions are set once through the constructor and are read-only afterwards.
        /// Every endpoint here uses one of these five fields.
        /// </summary>
        private readonly IActiveDirectoryObjectTransaction _activeDirectoryTransaction;
        private readonly IOrganizationTransaction _organizationTransaction;
        private readonly IUserPermissionsTransaction _userPermTransaction;
        private readonly IServersTransaction _serversTransaction;
        private readonly IServerResourcesReportTransaction _serverResourceTransaction;

        public ActiveDirectoryObjectController(IServersTransaction serversTransaction,
                                   IServerResourcesReportTransaction serverResourceTransaction,
                                   IActiveDirectoryObjectTransaction activeDirectoryTransaction,
                                   IOrganizationTransaction organizationTransaction,
                                   IUserPermissionsTransaction userPermTransaction)
        {
            // Each injected transaction is stored as it is. No null check is made here, so a
            // missing registration shows up only when an endpoint uses it.
            _serversTransaction = serversTransaction;
            _serverResourceTransaction = serverResourceTransaction;
            _activeDirectoryTransaction = activeDirectoryTransaction;
            _organizationTransaction = organizationTransaction;
            _userPermTransaction = userPermTransaction;
        }
        /// <summary>
        /// get licensing info
        /// </summary>
        /// <returns></returns>
        [NonAction]
        public ServerRoleDto GetLicensingInformation(int serverRoleId)
        {
            // The result object is created before the user check so that the early return still
            // carries the requested role id.
            var vm = new ServerRoleDto { RoleId = serverRoleId };
            // The report is fetched once and gives both the role list and the machine list, so
            // both come from the same snapshot.
            var serverResourceDto = _serverResourceTransaction.GetServersResourcesDetailsReport();
            // RolesList and VmsList are both read from Result, so the report must have a result
            // before the role lookup runs.
            var rolesDto = serverResourceDto.Result.RolesList;
            // The role is looked up in the license role list under the "Application" category. A
            // null result leads to zero capacity below.
            var role = _serverResourceTransaction.GetRoleInLicense(rolesDto, serverRoleId, "Application");

            // This machine list is used only when a license role is found.
            var vmList = serverResourceDto.Result.VmsList;

            // The user is looked up by ConditionalApiUser and its result is read at once, so that
            // lookup must return a user object.
            var userId = _userPermTransaction.GetUserObjectByUserName(ApiUserName).Result.UserId;
            // For the user with id 1, the method returns before any capacity is worked out. The
            // result then holds only RoleId, and both capacity fields keep their default values.
            if (userId == 1)
                return vm;

            // Both capacity values are worked out only for a role found in the license.
            if (role != null)
            {
                // The role id is kept for the machine filter below, which compares every role
                // entry against it.
                var roleId = role.RoleId;
                var totalCapacity = role.Total;
                var available = role.Used;
                // This is Total minus Used from the license role. For example, Total 10 and Used 4
                // give AvailableCapacity 6. A negative result is returned as it is.
                vm.AvailableCapacity = totalCapacity - available;
                // Only virtual machines that carry an entry for this role under their own server
                // id are kept, so role entries filed under another server's id are not counted
                // here.
                var vms = vmList.Where(serverId => serverId.ServerRoles.Any(s => s.RoleId == roleId && s.ServerId == serverId.ServerId));
                // Adds the used slots of every matching role entry on every kept machine. If a
                // machine lists the same role twice under its own id, both entries count.
                var totalSum =
                    vms.Sum(obj => obj.ServerRoles.Where(x => x.RoleId == roleId && x.ServerId == obj.ServerId).Sum(s => s.UsedSlot));
                // This capacity is worked out from the machines' used slots, while
                // AvailableCapacity comes from the license's own used count, so the two values can
                // differ. For example, with Total 10 and machines using 3 and 2 slots,
                // RoleCapacityLeft is 10 - 5 = 5.
                vm.RoleCapacityLeft = role.Total - totalSum;

            }
            else
            {
                // When the license has no matching role, both capacity values are set to zero
                // rather than left unset.
                vm.AvailableCapacity = 0;
                vm.RoleCapacityLeft = 0;
            }
            return vm;
        }


        /// <summary>
        /// Delete Active Directory object
        /// </summary>
        /// <remarks>
        /// 
        /// exp: /active-directory/objects/{activeDirectoryObjectId}
        /// </remarks>
        /// <param name="activeDirectoryObjectId">reqired.</param>        
        /// <returns></returns>
        [Audit("ActiveDirectoryObject", "DeleteActiveDirectoryObject", "activeDirectoryTrustId", "")]
        [Route("objects/{activeDirectoryObjectId:int:min(1)}")]
        [HttpDelete]
        public HttpResponseMessage DeleteActiveDirectoryObject(int activeDirectoryObjectId)
        {
            // The route constraint allows only ids of 1 or more, so a zero or negative id never
            // reaches this call.
            var resultDto = _activeDirectoryTransaction.DeleteActiveDirectoryObject(activeDirectoryObjectId);
            // The response is always 200 OK here. Any failure is shown only through resultDto, as
            // BuildResponse handles it.
            return Request.BuildResponse(resultDto, string.Format("Deleted Trust"), null, HttpStatusCode.OK);
        }


        /// <summary>
        /// Add User
        ///<para>
        /// Url: POST /active-directory/users
        /// </para>
        /// </summary>
        /// <remarks>
        /// Sample Response:<br />
        /// 
        /// <br />
        /// { <br />
        /// "UserId": 0,<br />
        /// "PartitionName": "string",<br />
        /// "OrganizationId": 0,<br />
        /// "IsEnabled": true,<br />
        /// "FirstName": "string",<br />
        /// "LastName": "string",<br />
        /// "AdminUserName": "string",<br />
        /// "Password": "string"<br />
        /// } <br />
        /// </remarks>
        /// <param name="input">required.</param>        
        /// <returns></returns>
        [AuditAttribute("ActiveDirectoryUser", "AddActiveDirectoryUser", "", "input.SystemName")]
        [HttpPost]
        [Route("users")]
        public HttpResponseMessage AddActiveDirectoryUser(ActiveDirectoryObjectDto input)
        {
            // The user is checked by SystemName before it is created. A match returns the
            // already-exists response, and nothing is added.
            input.ActiveDirectoryObjectType = ActiveDirectoryObjectTransaction.UserType;
            if (ObjectExists(input.ActiveDirectoryObjectType, input.OrganizationId, o => string.Equals(o.SystemName, input.SystemName, StringComparison.OrdinalIgnoreCase)))
            {
                return AlreadyExists("User with same name already exists");
            }

            // This runs only after the duplicate check has passed.
            var resultDto = AddObject(input);
            // The response is 201 Created and points to the GetActiveDirectoryObjectDetails route.
            return Request.BuildResponse(resultDto, string.Format("Domain with Id: {0} was updated.", input.SystemName), "GetActiveDirectoryObjectDetails", HttpStatusCode.Created);
        }


        /// <summary>
        /// Get domain by Id detail from infrastructure and framework level
        /// Url :/active-directory/Users/{UserId}
        /// </summary>
        /// <remarks>
        /// 
        /// 
        /// </remarks>
        /// <param name="userId" required=true>required.</param>
        /// <returns></returns>

        [Route("users/{userId:int:min(1)}", Name = "GetActiveDirectoryObjectDetails")]
        [HttpGet]
        public HttpResponseMessage GetActiveDirectoryObjectDetails(int userId)
        {
            // Users and contacts share this details lookup and differ only in route.
            var resultDto = _activeDirectoryTransaction.GetActiveDirectoryObjectDetails(userId);

            return Request.BuildResponse(resultDto);
        }

        /// <summary>
        /// Get General Properties  
        /// Url: /active-directory/Users/{UserId}/general-profile
        /// </summary>
        /// <remarks>
        /// 
        /// 
        /// </remarks>
        /// <param name="userId" required=true>required.</param>
        /// <returns></returns>
        [HttpGet]
        [Route("users/{userId:int:min(1)}/general-profile", Name = "GetActiveDirectoryObjectGeneralProperties")]
        public HttpResponseMessage GetActiveDirectoryObjectGeneralProperties(int userId)
        {
            // The route constraint only lets positive user ids reach this lookup.
            var details = _activeDirectoryTransaction.GetActiveDirectoryObjectDetails(userId);
            var resultDto = details == null ? null : _activeDirectoryTransaction.GetActiveDirectoryObjectGeneralProfile(details);
            return Request.BuildResponse(resultDto);

        }

        /// <summary>
        /// Update General Properties  
        /// Url: /active-directory/Users/{userId}/general-profile
        /// </summary>
        /// <remarks>
        /// 
        /// 
        /// </remarks>
        /// <param userprofileDto="ActiveDirectoryGeneralProfileDto" required=true>required.</param>
        /// <returns></returns>
        [HttpPut]
        [Route("users/{userId:int:min(1)}/general-profile", Name = "UpdateActiveDirectoryObjectGeneralProperties")]
        public HttpResponseMessage UpdateActiveDirectoryObjectGeneralProperties(int userId,ActiveDirectoryGeneralProfileDto userProfileDto)
        {
            // The route id overwrites any ADObjectId in the body, so the URL decides which object
            // is updated.
            userProfileDto.UserId = userId;
            var resultDto = UpdateGeneralProperties(userProfileDto);
            return Request.BuildResponse(resultDto, string.Format("Domain assigned to organization"), "GetActiveDirectoryObjectGeneralProperties", HttpStatusCode.OK);

        }


        /// <summary>
        /// Change Password Properties  
        /// </summary>
        /// <remarks>
        /// 
        /// 
        /// </remarks>
        /// <param userprofileDto="ActiveDirectoryGeneralProfileDto" required=true>required.</param>
        /// <returns></returns>
        [Route("users/{userId:int:min(1)}/change-password", Name = "ChangeActiveDirectoryPassword")]
        [HttpPut]
        public HttpResponseMessage ChangeActiveDirectoryPassword(int userId,ActiveDirectoryChangePasswordDto userProfileDto)
        {
            // The route id overwrites the body's ADObjectId, so the password change always applies
            // to the user in the URL.
            userProfileDto.UserId = userId;
            var details = _activeDirectoryTransaction.GetActiveDirectoryObjectDetails(userId, ActiveDirectoryObjectTransaction.UserType);
            if (details != null)
            {
                userProfileDto.ServerRoleId = details.ServerRoleId;
                userProfileDto.OrganizationId = details.OrganizationId;
                userProfileDto.UserName = details.UPN;
            }
            var resultDto = details == null ? null : _activeDirectoryTransaction.ChangeUserPassword(details.DistinguishedName, userProfileDto);
            return Request.BuildResponse(resultDto, string.Format("Password Changed"), "GetActiveDirectoryObjectGeneralProperties", HttpStatusCode.OK);
        }

        /// <summary>
        /// Update Active Directory User Status  
        /// URL:PUT /active-directory/Users/{UserId}/status
        /// </summary>
        /// <remarks>
        /// 
        /// 
        /// </remarks>
        /// <param statusDto="ActiveDirectoryObjectStatusDto" required=true>required.</param>
        /// <returns></returns>
        [HttpPut]
        [Route("users/{userId:int:min(1)}/status", Name = "UpdateActiveDirectoryUserStatus")]
        public HttpResponseMessage UpdateActiveDirectoryUserStatus(int userId,
            ActiveDirectoryObjectStatusDto statusDto)
        {
            // The object id in the status body is replaced by the route user id before the update.
            statusDto.UserId = userId;

            var details = _activeDirectoryTransaction.GetActiveDirectoryObjectDetails(userId, ActiveDirectoryObjectTransaction.UserType);
            var resultDto = details == null ? null : _activeDirectoryTransaction.EnableDisableActiveDirectoryObject(details.ServerRoleId, details.UPN, details.DistinguishedName, statusDto);
            return Request.BuildResponse(resultDto, string.Format("Domain assigned to organization"),
                "GetActiveDirectoryObjectGeneralProperties", HttpStatusCode.OK);

        }
        /// <summary>
        /// get all users
        /// ///active-directory/Users
        /// </summary>
        /// <remarks>
        /// 
        /// <br />
        /// End Point:  ///active-directory/Users/{searchKey}
        /// Sample Response:<br />
        /// 
        /// <br />
        /// { <br />
        /// "UserId": 0,<br />
        /// "PartitionName": "string",<br />
        /// "OrganizationId": 0,<br />
        /// "IsEnabled": true,<br />
        /// "FirstName": "string",<br />
        /// "LastName": "string",<br />
        /// "AdminUserName": "string",<br />
        /// "Password": "string"<br />
        /// } <br />
        /// </remarks>
        /// <param name="searchDto">required.</param>        
        /// <returns></returns>
        [HttpGet]
        [ValidateModel]
        [Route("users")]
        public HttpResponseMessage GetAllActiveDirectoryUsers([FromUri] ActiveDirectoryObjectSearchDto searchDto)
        {
            // ValidateModel runs before this line, so the search criteria bound from the query
            // string have already been checked.
            searchDto = searchDto ?? new ActiveDirectoryObjectSearchDto();
            searchDto.ActiveDirectoryObjectType = ActiveDirectoryObjectTransaction.UserType;
            var resultDto = _activeDirectoryTransaction.GetAllActiveDirectoryObjects(searchDto);

            return Request.BuildResponse(resultDto);
        }


        /// <summary>
        /// Add Contact
        /// POST /active-directory/contacts
        /// URl:POST /active-directory/Contacts
        /// </summary>
        /// <remarks>
        /// Sample Response:<br />
        /// 
        /// <br />
        /// { <br />
        /// "UserId": 0,<br />
        /// "PartitionName": "string",<br />
        /// "OrganizationId": 0,<br />
        /// "IsEnabled": true,<br />
        /// "FirstName": "string",<br />
        /// "LastName": "string",<br />
        /// "AdminUserName": "string",<br />
        /// "Password": "string"<br />
        /// } <br />
        /// </remarks>
        /// <param name="input">required.</param>        
        /// <returns></returns>
        [AuditAttribute("ActiveDirectoryContact", "AddActiveDirectoryContact", "", "input.DisplayName")]
        [HttpPost]
        [Route("contacts")]
        public HttpResponseMessage AddActiveDirectoryContact(ActiveDirectoryObjectDto input)
        {
            // The contact is checked by its Mail value, not by its name. A match stops the request
            // before anything is added.
            input.ActiveDirectoryObjectType = ActiveDirectoryObjectTransaction.ContactType;
            if (ObjectExists(input.ActiveDirectoryObjectType, input.OrganizationId, o => !string.IsNullOrEmpty(input.Email) && string.Equals(o.Email, input.Email, StringComparison.OrdinalIgnoreCase)))
            {
                return AlreadyExists("User with same name already exists");
            }

            // This is reached only when no contact with the same Mail exists.
            var resultDto = AddObject(input);
            return Request.BuildResponse(resultDto, string.Format("Domain with Id: {0} was updated.", input.DisplayName), "GetActiveDirectoryObjectDetails", HttpStatusCode.Created);
        }


        /// <summary>
        /// Search Domain user and framework level info
        /// </summary>
        /// <remarks>
        /// 
        /// <br />
        /// End Point:  ///active-directory/Contacts/{searchKey}
        /// Sample Response:<br />
        /// 
        /// <br />
        /// { <br />
        /// "UserId": 0,<br />
        /// "PartitionName": "string",<br />
        /// "OrganizationId": 0,<br />
        /// "IsEnabled": true,<br />
        /// "FirstName": "string",<br />
        /// "LastName": "string",<br />
        /// "AdminUserName": "string",<br />
        /// "Password": "string"<br />
        /// } <br />
        /// </remarks>
        /// <param name="searchDto">required.</param>        
        /// <returns></returns>
        [HttpGet]
        [ValidateModel]
        [Route("contacts")]
        public HttpResponseMessage GetAllActiveDirectoryContacts([FromUri] ActiveDirectoryObjectSearchDto searchDto)
        {
            // The search criteria come from the query string, as for users, and have been
            // validated by ValidateModel.
            searchDto = searchDto ?? new ActiveDirectoryObjectSearchDto();
            searchDto.ActiveDirectoryObjectType = ActiveDirectoryObjectTransaction.ContactType;
            var resultDto = _activeDirectoryTransaction.GetAllActiveDirectoryObjects(searchDto);

            return Request.BuildResponse(resultDto);
        }


        /// <summary>
        /// Get Domain Contact by Id detail from infrastructure and framework level
        /// </summary>
        /// <remarks>
        /// 
        /// Sample Response:<br />
        /// End Point:  GET /active-directory/Contacts/{contactId}
        /// <br />
        /// { <br />
        /// "UserId": 0,<br />
        /// "PartitionName": "string",<br />
        /// "OrganizationId": 0,<br />
        /// "IsEnabled": true,<br />
        /// "FirstName": "string",<br />
        /// "LastName": "string",<br />
        /// "AdminUserName": "string",<br />
        /// "Password": "string"<br />
        /// } <br />
        /// </remarks>
        /// <param name="contactId" required=true>required.</param>
        /// <returns></returns>

        [Route("contacts/{contactId:int:min(1)}", Name = "GetActiveDirectoryContactDetails")]
        [HttpGet]
        public HttpResponseMessage GetActiveDirectoryContactDetails(int contactId)
        {
            // Contacts use the same object details lookup as users, keyed by the contact id.
            var resultDto = _activeDirectoryTransaction.GetActiveDirectoryObjectDetails(contactId);

            return Request.BuildResponse(resultDto);
        }

        /// <summary>
        /// Get General Properties  
        /// Url: /active-directory/Contacts/{ContactId}/general-profile
        /// </summary>
        /// <remarks>
        /// 
        /// 
        /// </remarks>
        /// <param name="ContactId" required=true>required.</param>
        /// <returns></returns>
        [HttpGet]
        [Route("contacts/{contactId:int:min(1)}/general-profile", Name = "GetActiveDirectoryContactGeneralProperties")]
        public HttpResponseMessage GetActiveDirectoryContactGeneralProperties(int contactId)
        {
            // This is the same general-properties lookup that the user route uses.
            var details = _activeDirectoryTransaction.GetActiveDirectoryObjectDetails(contactId);
            var resultDto = details == null ? null : _activeDirectoryTransaction.GetActiveDirectoryObjectGeneralProfile(details);
            return Request.BuildResponse(resultDto);

        }

        /// <summary>
        /// Update General Properties  
        /// Url: /active-directory/Contacts/{contactId}/general-profile
        /// </summary>
        /// <remarks>
        /// 
        /// 
        /// </remarks>
        /// <param userprofileDto="ActiveDirectoryGeneralProfileDto" required=true>required.</param>
        /// <returns></returns>
        [HttpPut]
        [Route("contacts/{contactId:int:min(1)}/general-profile", Name = "UpdateActiveDirectoryContactGeneralProperties")]
        public HttpResponseMessage UpdateActiveDirectoryContactGeneralProperties(int contactId, ActiveDirectoryGeneralProfileDto userProfileDto)
        {
            // Contacts share the general-profile update with users. The contact id from the route
            // becomes the ADObjectId.
            userProfileDto.UserId = contactId;
            var resultDto = UpdateGeneralProperties(userProfileDto);
            return Request.BuildResponse(resultDto, string.Format("Domain assigned to organization"), "GetActiveDirectoryObjectGeneralProperties", HttpStatusCode.OK);

        }

        #region Groups
        /// <summary>
        /// Add Group
        /// POST /active-directory/groups
        /// URl:POST /active-directory/groups
        /// </summary>
        /// <remarks>
        /// Sample Response:<br />
        /// 
        /// <br />
        /// { <br />
        /// "UserId": 0,<br />
        /// "PartitionName": "string",<br />
        /// "OrganizationId": 0,<br />
        /// "IsEnabled": true,<br />
        /// "FirstName": "string",<br />
        /// "LastName": "string",<br />
        /// "AdminUserName": "string",<br />
        /// "Password": "string"<br />
        /// } <br />
        /// </remarks>
        /// <param name="input">required.</param>        
        /// <returns></returns>
        [Route("groups")]
        [HttpPost]
        [AuditAttribute("ActiveDirectoryGroup", "AddActiveDirectoryGroup", "", "input.DisplayName")]
        public HttpResponseMessage AddActiveDirectoryGroup(ActiveDirectoryObjectDto input)
        {
            // The duplicate check for a group uses the contact lookup on Mail. A match returns the
            // group already-exists message.
            input.ActiveDirectoryObjectType = ActiveDirectoryObjectTransaction.GroupType;
            if (ObjectExists(input.ActiveDirectoryObjectType, input.OrganizationId, o => !string.IsNullOrEmpty(input.Email) && string.Equals(o.Email, input.Email, StringComparison.OrdinalIgnoreCase)))
            {
                return AlreadyExists("Group with same name already exists");
            }

            // This is reached only when the Mail check finds no match.
            var resultDto = AddObject(input);
            return Request.BuildResponse(resultDto, string.Format("Domain with Id: {0} was updated.", input.DisplayName), "GetActiveDirectoryObjectDetails", HttpStatusCode.Created);
        }
        /// <summary>
        /// Search Domain groups and framework level info
        /// </summary>
        /// <remarks>
        /// 
        /// <br />
        /// End Point:  ///active-directory/groups
        /// Sample Response:<br />
        /// 
        /// <br />
        /// { <br />
        /// "UserId": 0,<br />
        /// "PartitionName": "string",<br />
        /// "OrganizationId": 0,<br />
        /// "IsEnabled": true,<br />
        /// "FirstName": "string",<br />
        /// "LastName": "string",<br />
        /// "AdminUserName": "string",<br />
        /// "Password": "string"<br />
        /// } <br />
        /// </remarks>
        /// <param name="searchDto">required.</param>        
        /// <returns></returns>
        [HttpGet]
        [ValidateModel]
        [Route("groups")]
        public HttpResponseMessage GetAllActiveDirectoryGroups([FromUri] ActiveDirectoryObjectSearchDto searchDto)
        {
            // Groups use the same search object and validation as users and contacts.
            searchDto = searchDto ?? new ActiveDirectoryObjectSearchDto();
            searchDto.ActiveDirectoryObjectType = ActiveDirectoryObjectTransaction.GroupType;
            var resultDto = _activeDirectoryTransaction.GetAllActiveDirectoryObjects(searchDto);

            return Request.BuildResponse(resultDto);
        }


        [Route("groups/{groupId:int:min(1)}", Name = "GetActiveDirectoryGroupDetails")]
        [HttpGet]
        public HttpResponseMessage GetActiveDirectoryGroupDetails(int groupId)
        {
            // Groups have their own details lookup, unlike users and contacts, which share one.
            var resultDto = _activeDirectoryTransaction.GetActiveDirectoryObjectDetails(groupId, ActiveDirectoryObjectTransaction.GroupType, true);

            return Request.BuildResponse(resultDto);
        }

        /// <summary>
        /// UpdateGroupMembersDto
        /// </summary>
        /// <remarks>
        /// 
        /// 
        /// </remarks>
        /// <param groupMembers="GroupMembersDto" required=true>required.</param>
        /// <returns></returns>
        [HttpPut]
        [Route("groups/{groupId:int:min(1)}/members", Name = "UpdateGroupMembers")]
        public HttpResponseMessage UpdateGroupMembers(int groupId, GroupMembersDto input)
        {
            // The group comes only from the route. The body supplies only the members' addresses.
            var group = _activeDirectoryTransaction.GetActiveDirectoryObjectDetails(groupId, ActiveDirectoryObjectTransaction.GroupType);
            if (group != null)
            {
                input.GroupName = group.SystemName;
                input.GroupOUPath = group.OU;
                input.ServerRoleId = group.ServerRoleId;
                input.OrganizationId = group.OrganizationId;
            }
            var resultDto = group == null ? null : _activeDirectoryTransaction.UpdateGroupMembers(input);
            return Request.BuildResponse(resultDto, string.Format("Group with id: {0} has been updated", groupId), "GetActiveDirectoryGroupDetails", HttpStatusCode.OK);

        }

        /// <summary>
        /// Update Group Admin
        /// </summary>
        /// <remarks>
        /// 
        /// 
        /// </remarks>
        /// <param groupMembers="GroupMembersDto" required=true>required.</param>
        /// <returns></returns>
        [HttpPut]
        [Route("groups/{groupId:int:min(1)}/admin", Name = "UpdateGroupAdmin")]
        public HttpResponseMessage UpdateGroupAdmin(int groupId, GroupAdminDto input)
        {
            // The group comes only from the route. The body names who manages it.
            var group = _activeDirectoryTransaction.GetActiveDirectoryObjectDetails(groupId, ActiveDirectoryObjectTransaction.GroupType);
            if (group != null)
            {
                input.GroupName = group.SystemName;
                input.GroupDn = group.DistinguishedName;
                input.GroupOUPath = group.OU;
                input.ServerRoleId = group.ServerRoleId;
                input.OrganizationId = group.OrganizationId;
            }
            var resultDto = group == null ? null : _activeDirectoryTransaction.UpdateGroupAdmin(input);
            return Request.BuildResponse(resultDto, string.Format("Group with id: {0} has been updated", groupId), "GetActiveDirectoryGroupDetails", HttpStatusCode.OK);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Makes the object in its organization (one the caller has rights over) on the
        /// organization's role; null when there is no such organization.
        /// </summary>
        private ActiveDirectoryObjectDto AddObject(ActiveDirectoryObjectDto input)
        {
            var organization = _organizationTransaction.GetOrganizationDetails(input.OrganizationId);
            if (organization == null || (organization.OwnerId != ApiUserId && !_userPermTransaction.ValidateRights(ConditionalApiUserId, organization.OwnerId)))
            {
                return null;
            }
            input.ApiUserId = input.AddedBy = ApiUserId;
            return _activeDirectoryTransaction.AddActiveDirectoryObject(input, _serversTransaction.GetServerRoleDetails(organization.ServerRoleId));
        }

        /// <summary>
        /// Whether the organization holds an object of that type the test matches.
        /// </summary>
        private bool ObjectExists(int objectType, int organizationId, Func<ActiveDirectoryObjectDto, bool> match)
        {
            var objects = _activeDirectoryTransaction.GetAllActiveDirectoryObjects(new ActiveDirectoryObjectSearchDto { ActiveDirectoryObjectType = objectType, OrganizationId = organizationId });
            return objects.ActiveDirectoryObjects.Any(match);
        }

        /// <summary>
        /// Writes the general properties of the user or contact the profile names.
        /// </summary>
        private StatusDto UpdateGeneralProperties(ActiveDirectoryGeneralProfileDto userProfileDto)
        {
            var details = _activeDirectoryTransaction.GetActiveDirectoryObjectDetails(userProfileDto.UserId);
            if (details == null)
            {
                return null;
            }
            userProfileDto.ServerRoleId = details.ServerRoleId;
            userProfileDto.OrganizationId = details.OrganizationId;
            return _activeDirectoryTransaction.UpdateGeneralProperties(details.DistinguishedName, userProfileDto);
        }

        /// <summary>
        /// 409: an object of that name or address exists already.
        /// </summary>
        private HttpResponseMessage AlreadyExists(string message)
        {
            return Request.CreateResponse(HttpStatusCode.Conflict, new StatusDto { IsSuccess = false, ErrorCode = message, Message = message });
        }

        #endregion
    }
}
