using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Net;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Logging;
using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// What the public folder transaction's requests are recorded with: the workflow resources of a
    /// request (kept in workflowresource, keyed by GUID, each under its parent), their workflow
    /// types and group members, the request's status, and the validators and mappings it is checked
    /// against (psvalidator, psdecode). The names are the transaction's own; they are nested here so
    /// that they stand for these records inside it only.
    /// </summary>
    public partial class ExchangePublicFolderTransaction
    {
        #region Units of work and status

        private readonly PublicFolderUnitOfWorkManager _unitOfWorkManager = new PublicFolderUnitOfWorkManager();
        private readonly StatusTransaction _statusTransaction = new StatusTransaction();
        private readonly APIDBManager _APIDBManager = new APIDBManager();
        private readonly APIManager _APIManager = new APIManager();

        public ExchangePublicFolderTransaction()
        {
            _endpoints = new EndpointsTransaction();
        }

        /// <summary>
        /// Opens the unit of work of each public member: a scope on the database.
        /// </summary>
        private sealed class PublicFolderUnitOfWorkManager
        {
            public UnitOfWorkScope Begin()
            {
                return new UnitOfWorkScope();
            }
        }

        /// <summary>
        /// A request's outcome, as an HTTP status code.
        /// </summary>
        public enum Status
        {
            Success = 200,
            NotAcceptable = 406,
            AlreadyExists = 409,
            Failed = 500
        }

        /// <summary>
        /// Sets a request's outcome: its StatusId, and its message (the one given, else the status
        /// message the request holds, else the outcome's name).
        /// </summary>
        private sealed class StatusTransaction
        {
            public void UpdateStatus(StatusDto dto, Status status, string statusDetail = "", string message = "")
            {
                dto.StatusId = (int)status;
                dto.IsSuccess = status == Status.Success;
                if (!string.IsNullOrEmpty(statusDetail))
                {
                    dto.StatusDetail = statusDetail;
                }
                dto.Message = !string.IsNullOrEmpty(message) ? message : !string.IsNullOrEmpty(dto.StatusMessage) ? dto.StatusMessage : status.ToString();
                if (!dto.IsSuccess)
                {
                    dto.ErrorCode = dto.Message;
                }
            }
        }

        /// <summary>
        /// The workflow statuses of a request and of its resources.
        /// </summary>
        public sealed class WFStatus
        {
            public static readonly WFStatus NotSpecified = new WFStatus(0);
            public static readonly WFStatus Success = new WFStatus((int)HttpStatusCode.OK);
            public static readonly WFStatus SubmitDelete = new WFStatus(3);

            private WFStatus(int id)
            {
                Id = id;
            }

            public int Id { get; private set; }

            public static explicit operator int(WFStatus status)
            {
                return status.Id;
            }
        }

        public enum WorkflowLogTypes
        {
            ExchangePublicFolder = 1,
            ExchangeSharedMailbox = 2
        }

        /// <summary>
        /// The request's Sid that marks a shared mailbox.
        /// </summary>
        public enum OrganizationType
        {
            PublicFolder = 1
        }

        #endregion

        #region Validators and mappings

        /// <summary>
        /// The names the validators and mappings are kept under.
        /// </summary>
        public static class StaticData
        {
            public static class PSValidator
            {
                public const string ExchangeFolderCreation = "ExchangeFolderCreation";
            }

            public static class PSMap
            {
                public const string EXCH_WF_REQ_TYPE_BY_RESOURCE = "EXCH_WF_REQ_TYPE_BY_RESOURCE";
            }
        }

        [Table("psdecode")]
        public class PSDecode
        {
            [Key]
            public int PSDecodeId { get; set; }
            public string DataType { get; set; }
            public string DataKey { get; set; }
            public string DataValue { get; set; }
        }

        [Table("psvalidator")]
        public class ValidatorParameters
        {
            [Key]
            public int ValidatorId { get; set; }
            public string ValidatorName { get; set; }
            public string RegularExpression { get; set; }
            public string ReplaceCharacter { get; set; }
        }

        /// <summary>
        /// The value a mapping gives a key (psdecode), or null.
        /// </summary>
        private sealed class APIDBManager
        {
            public readonly string PS_VALIDATORS_TYPE_SYSTEM = "PS_VALIDATORS_TYPE_SYSTEM";

            public string DecodeData(string dataType, string dataKey)
            {
                using (var scope = new UnitOfWorkScope())
                {
                    return scope.Repository<PSDecode>().FirstOrDefault(d => d.DataType == dataType && d.DataKey == dataKey)?.DataValue;
                }
            }
        }

        private sealed class APIManager
        {
            public readonly ValidatorManager CommonManager = new ValidatorManager();
        }

        /// <summary>
        /// A validator's expression and the character a failing word is replaced by (psvalidator);
        /// empty for an unknown validator.
        /// </summary>
        private sealed class ValidatorManager
        {
            public ValidatorParameters GetValidatorParameters(string validatorName)
            {
                using (var scope = new UnitOfWorkScope())
                {
                    return scope.Repository<ValidatorParameters>().FirstOrDefault(v => v.ValidatorName == validatorName) ?? new ValidatorParameters();
                }
            }
        }

        #endregion

        #region Folder lists

        private ExchangePublicFolderTransaction PublicFolderTransaction
        {
            get { return this; }
        }

        /// <summary>
        /// Every folder kept, with its tenant (its organization, upper case).
        /// </summary>
        private List<ExchangePublicFolderDto> GetExchangePublicFolderList()
        {
            var folders = base.GetAllExchangePublicFolders(new ExchangePublicFolderSearchDto()).PFList;
            folders.ForEach(f => f.TenantDomain = (f.OrganizationName ?? "").ToUpperInvariant());
            return folders;
        }

        /// <summary>
        /// The folders kept that match the search, as the endpoint of the request's server lists
        /// them.
        /// </summary>
        private ExchangePublicFoldersDto GetAllExchangePublicFolders(int serverId, string outsideInEndpoint, ExchangePublicFolderSearchDto searchDetails)
        {
            return base.GetAllExchangePublicFolders(searchDetails);
        }

        /// <summary>
        /// The agent a request goes to (OutsideIn).
        /// </summary>
        public class Entities
        {
            public string OutsideIn { get; set; }
        }

        /// <summary>
        /// The Exchange server an organization's requests go to: the server of its role
        /// (ServerTypeId) and the role (ServerClientId).
        /// </summary>
        public class ResourceExchangeServerDetailsDto
        {
            public int ServerTypeId { get; set; }
            public int ServerClientId { get; set; }
        }

        private static class CommonDBTransaction
        {
            public static BRARENEX.DAL.Entities.Organization GetOrganizationById(int organizationId)
            {
                using (var scope = new UnitOfWorkScope())
                {
                    return scope.Repository<BRARENEX.DAL.Entities.Organization>().GetById(organizationId);
                }
            }

            /// <summary>
            /// The organization's server role of the kind named (AP: its application server, the
            /// Exchange role); empty for an unknown organization.
            /// </summary>
            public static ResourceExchangeServerDetailsDto GetServerDetailsByOrganization(int organizationId, string roleKind)
            {
                using (var scope = new UnitOfWorkScope())
                {
                    var organization = GetOrganizationById(organizationId);
                    var role = organization == null ? null : scope.Repository<BRARENEX.DAL.Entities.ServerRoles>().FirstOrDefault(r => r.ServerRoleId == organization.ServerRoleId);
                    return role == null ? new ResourceExchangeServerDetailsDto() : new ResourceExchangeServerDetailsDto { ServerTypeId = role.ServerId, ServerClientId = role.ServerRoleId };
                }
            }
        }

        #endregion

        #region Workflow resources

        public enum ResourceType
        {
            ExchangePF = 1,
            ExchangeSharedMailbox = 2,
            ExchangeGroupSystemWFGroup = 3,
            AccessPolicyAppLink = 4
        }

        public enum ParentResourceType
        {
            Exchange = 1
        }

        public enum ChildResourceType
        {
            ExchangePublicFolder = ResourceType.ExchangePF
        }

        public enum ExchangeRecipientTypeDetails
        {
            MailUniversalSecurityPrincipal = 1
        }

        public enum OrgParentType
        {
            Organization = 1
        }

        public static class ExternalSystemValues
        {
            /// <summary>
            /// The start of the external id of an organization's auto-mapping group of a shared
            /// mailbox; the rest is "Organization - DisplayName".
            /// </summary>
            public const string ExchangeSharedMailBoxAutoMapGroup = "ExchSMbxAutoMap-";
        }

        /// <summary>
        /// A workflow resource: a request's object, under its parent resource.
        /// </summary>
        [Table("workflowresource")]
        public class Resource
        {
            [Key]
            public Guid ResourceId { get; set; }
            public string ExternalId { get; set; }
            public string Name { get; set; }
            public string DisplayName { get; set; }
            public Guid ParentResourceId { get; set; }
            public Guid MasterResourceId { get; set; }
            public int ResourceTypeId { get; set; }
            public int ParentResourceTypeId { get; set; }
            public int OrganizationId { get; set; }
            public int StatusId { get; set; }
            [NotMapped]
            public ResourceParametersDto ResourceParameters { get; set; }
        }

        public class ResourceDto
        {
            public Guid ResourceId { get; set; }
            public string ExternalId { get; set; }
            public string Name { get; set; }
            public string DisplayName { get; set; }
            public Guid ParentResourceId { get; set; }
            public Guid MasterResourceId { get; set; }
            public int ResourceTypeId { get; set; }
            public int OrganizationId { get; set; }
            public int StatusId { get; set; }
        }

        /// <summary>
        /// A workflow type a resource takes requests of.
        /// </summary>
        [Table("workflowresourcewftype")]
        public class ResourceWFType
        {
            [Key]
            public int ResourceWFTypeId { get; set; }
            public Guid ResourceId { get; set; }
            public int WorkflowType { get; set; }
            public bool IsActive { get; set; }
            public bool IsPending { get; set; }
        }

        /// <summary>
        /// A resource's change of status: which, to what, when.
        /// </summary>
        public class ResourceAudit
        {
            public Guid ResourceId { get; set; }
            public int StatusId { get; set; }
            public DateTime AuditDate { get; set; }
        }

        [Table("workflowgroupmember")]
        public class GroupMember
        {
            [Key]
            public int GroupMemberId { get; set; }
            public Guid GroupResourceId { get; set; }
            public Guid MemberResourceId { get; set; }
            public string MemberRecordId { get; set; }
            public int RecipientTypeDetails { get; set; }
            public int ResourceTypeId { get; set; }
            public int ParentType { get; set; }
        }

        private ResourceAudit CreatedSubmittedResourceAudit(ResourceDto resource, int statusId)
        {
            return new ResourceAudit { ResourceId = resource == null ? Guid.Empty : resource.ResourceId, StatusId = statusId, AuditDate = DateTime.UtcNow };
        }

        /// <summary>
        /// The workflow resources of organizations (workflowresource).
        /// </summary>
        public static class ResourceTransaction
        {
            public static Resource GetResourceById(Guid resourceId)
            {
                using (var scope = new UnitOfWorkScope())
                {
                    return scope.Repository<Resource>().GetById(resourceId);
                }
            }

            /// <summary>
            /// The organization's top resources of a type under a kind of parent.
            /// </summary>
            public static List<ResourceDto> GetParentResource(int organizationId, int resourceTypeId, int parentResourceTypeId)
            {
                return Where(r => r.OrganizationId == organizationId && r.ResourceTypeId == resourceTypeId && r.ParentResourceTypeId == parentResourceTypeId)
                    .Select(AutoMapper.Mapper.Map<ResourceDto>).ToList();
            }

            public static List<Resource> GetResourcesByOrganizationId(int organizationId, string name, int resourceTypeId)
            {
                return Where(r => r.OrganizationId == organizationId && r.ResourceTypeId == resourceTypeId && string.Equals(r.Name, name, StringComparison.OrdinalIgnoreCase));
            }

            public static List<Resource> GetAllResourcesByOrgIdResTypes(int organizationId, List<int> resourceTypeIds)
            {
                return Where(r => r.OrganizationId == organizationId && resourceTypeIds.Contains(r.ResourceTypeId));
            }

            public static List<Resource> GetResourcesByParentResourceAndResType(Guid parentResourceId, int resourceTypeId)
            {
                return Where(r => r.ParentResourceId == parentResourceId && r.ResourceTypeId == resourceTypeId);
            }

            public static Resource GetExchangeExchangeResourceByExternalId(string externalId, int resourceTypeId)
            {
                return Where(r => r.ExternalId == externalId && r.ResourceTypeId == resourceTypeId).FirstOrDefault();
            }

            /// <summary>
            /// Keeps the resource: changes its row, or adds it when none has its id.
            /// </summary>
            public static void AddUpdateResource(Resource resource)
            {
                using (var scope = new UnitOfWorkScope())
                {
                    var resources = scope.Repository<Resource>();
                    if (resources.GetById(resource.ResourceId) == null)
                    {
                        resources.Add(resource);
                    }
                    else
                    {
                        resources.Update(resource);
                    }
                    scope.Commit();
                }
            }

            public static void AddResourceWFTypes(Guid resourceId, bool isActive, int workflowType = 0, bool addPending = true)
            {
                using (var scope = new UnitOfWorkScope())
                {
                    scope.Repository<ResourceWFType>().Add(new ResourceWFType { ResourceId = resourceId, WorkflowType = workflowType, IsActive = isActive, IsPending = addPending });
                    scope.Commit();
                }
            }

            /// <summary>
            /// Sets the resource's status; the change is logged with its audit.
            /// </summary>
            public static void ChangeResourceStatus(ResourceDto resourceDto, int statusId, string comment, ResourceAudit audit)
            {
                if (resourceDto == null)
                {
                    return;
                }
                using (var scope = new UnitOfWorkScope())
                {
                    var resource = scope.Repository<Resource>().GetById(resourceDto.ResourceId);
                    if (resource == null)
                    {
                        return;
                    }
                    resource.StatusId = statusId;
                    resource.ParentResourceId = resourceDto.ParentResourceId;
                    scope.Repository<Resource>().Update(resource);
                    scope.Commit();
                }
                LogHelper.LogInformation("Resource status changed " + comment, null, HCJsonSerialize.SerializeObject(audit));
            }

            private static List<Resource> Where(Func<Resource, bool> predicate)
            {
                using (var scope = new UnitOfWorkScope())
                {
                    return scope.Repository<Resource>().Where(r => predicate(r)).ToList();
                }
            }
        }

        /// <summary>
        /// Makes an organization's parent resource of a kind of child (its resources of that type
        /// sit under it) when it has none.
        /// </summary>
        private sealed class ParentChildTransaction
        {
            private readonly ExchangeBaseTransaction _owner;

            public ParentChildTransaction(ExchangeBaseTransaction owner)
            {
                _owner = owner;
            }

            public Guid AddParentChildResources(int organizationId, Guid parentResourceId, ChildResourceType childResourceType, string parentResourceName)
            {
                if (parentResourceId != Guid.Empty)
                {
                    return parentResourceId;
                }
                var parent = new Resource
                {
                    ResourceId = Guid.NewGuid(),
                    Name = parentResourceName,
                    DisplayName = parentResourceName,
                    ResourceTypeId = (int)childResourceType,
                    ParentResourceTypeId = (int)ParentResourceType.Exchange,
                    OrganizationId = organizationId
                };
                ResourceTransaction.AddUpdateResource(parent);
                return parent.ResourceId;
            }
        }

        /// <summary>
        /// The members of a group resource (workflowgroupmember).
        /// </summary>
        private static class ExchangeGroupTransaction
        {
            public static List<GroupMember> GetGroupMembers(Guid groupResourceId)
            {
                using (var scope = new UnitOfWorkScope())
                {
                    return scope.Repository<GroupMember>().Where(m => m.GroupResourceId == groupResourceId).ToList();
                }
            }
        }

        private static class ADCommonTransaction
        {
            /// <summary>
            /// Makes the resource of that external id a member of the group resource of that
            /// external id; false when either is not kept.
            /// </summary>
            public static bool AddGroupMemberInternal(string groupExternalId, string memberExternalId, string memberRecordId, ExchangeRecipientTypeDetails recipientTypeDetails,
                int memberResourceTypeId, OrgParentType parentType, bool isOwner, bool isManager)
            {
                using (var scope = new UnitOfWorkScope())
                {
                    var resources = scope.Repository<Resource>();
                    var group = resources.FirstOrDefault(r => r.ExternalId == groupExternalId);
                    var member = resources.FirstOrDefault(r => r.ExternalId == memberExternalId && r.ResourceTypeId == memberResourceTypeId);
                    if (group == null || member == null)
                    {
                        return false;
                    }
                    scope.Repository<GroupMember>().Add(new GroupMember
                    {
                        GroupResourceId = group.ResourceId,
                        MemberResourceId = member.ResourceId,
                        MemberRecordId = memberRecordId,
                        RecipientTypeDetails = (int)recipientTypeDetails,
                        ResourceTypeId = memberResourceTypeId,
                        ParentType = (int)parentType
                    });
                    scope.Commit();
                    return true;
                }
            }

            public static void DeleteGroupMember(Resource group, GroupMember member)
            {
                using (var scope = new UnitOfWorkScope())
                {
                    scope.Repository<GroupMember>().Delete(member);
                    scope.Commit();
                }
            }
        }

        #endregion
    }
}
