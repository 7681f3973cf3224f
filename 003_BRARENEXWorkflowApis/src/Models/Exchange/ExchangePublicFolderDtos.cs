using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Attributes.Validation;
using Operator = BRARENEX.Workflow.Apis.Attributes.Validation.Operator;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    #region EXCH2013- 239

    public class ExchangePublicFolderDto : StatusDto
    {

        public int PublicFolderId { get; set; }

        [Required]
        public string PFName { get; set; }

        /// <summary>
        /// PFMailbox is required only when MailServerType equals "exchange2013"; for any other
        /// server type it may be left empty.
        /// </summary>
        [RequiredIf("MailServerType", Operator.EqualTo, "exchange2013")]
        public string PFMailbox { get; set; }

        public string EmailID { get; set; }

        public string OUPath { get; set; }

        public string TargetOU { get; set; }

        public string AccessRight { get; set; }

        public string NewAccessRight { get; set; }

        public string OldAccessRight { get; set; }

        /// <summary>
        /// A folder built in code applies to all users unless this is set to false.
        /// </summary>
        public bool DoForAllUsers { get; set; } = true;

        /// <summary>
        /// A folder built in code is mail-enabled unless this is set to false.
        /// </summary>
        public bool IsMailEnabled { get; set; } = true;

        public string PublicFolderType { get; set; }

        public string MailServerType { get; set; }

        public string Identity { get; set; }

        public string Quota { get; set; }

        public string OrganizationName { get; set; }

        public int ServerRoleId { get; set; }

        [Required]
        public int OrganizationId { get; set; }

        public int CResourceId { get; set; }
        public string MailDomainName { get; set; }

        public int OwnerId { get; set; }

        public string Flag { get; set; }

        /// <summary>
        /// IgnoreDataMember keeps this out of serialized requests and responses, so callers cannot
        /// supply it and the server must set it itself.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }

        /// <summary>
        /// Also excluded from serialization, so a quota violation report is never returned to the
        /// client through this DTO.
        /// </summary>
        [IgnoreDataMember]
        public ResourceQtyViolationReportDto ViolationResourcesReport { get; set; }

        public string OrganizationMSOLId { get; set; }

        public string DisplayName { get; set; }

        /// <summary>
        /// The folder's mail nickname: its name.
        /// </summary>
        [IgnoreDataMember]
        public string MailNickName { get => PFName; set => PFName = value; }

        /// <summary>
        /// The folder's id as the folder lists name it.
        /// </summary>
        [IgnoreDataMember]
        public int Id { get => PublicFolderId; set => PublicFolderId = value; }

        /// <summary>
        /// The key of the validator the display name is checked with.
        /// </summary>
        public int FolderId { get; set; }

        /// <summary>
        /// The organization the request's resources belong to.
        /// </summary>
        [IgnoreDataMember]
        public ResourceParametersDto ResourceParameters => new ResourceParametersDto { OrganizationId = OrganizationId };

        /// <summary>
        /// The workflow resource of the request (empty when it names none) and, for a shared
        /// mailbox, the resource made for it.
        /// </summary>
        public System.Guid ResourceId { get; set; }
        public System.Guid PublicFolderResourceId { get; set; }

        /// <summary>
        /// The folder's identity on its server.
        /// </summary>
        public string ExternalRecordId { get; set; }

        /// <summary>
        /// The tenant the folder belongs to (its organization), upper case, in the folder lists.
        /// </summary>
        public string TenantDomain { get; set; }

        /// <summary>
        /// Equal to OrganizationType.PublicFolder for a shared mailbox.
        /// </summary>
        public int Sid { get; set; }

        public string Presentation { get; set; }

        /// <summary>
        /// The agent the request is sent to: its OutsideIn address as the request brings it, and
        /// the endpoint and port the transaction finds.
        /// </summary>
        public string OutsideIn { get; set; }
        public string OutsideInEndpoint { get; set; }
        public int OutsideInEndpointPort { get; set; }

        /// <summary>
        /// The user the folder is added for, and the folder's quotas (MB) at which its server warns,
        /// stops sending, and stops sending and receiving; 0: none set.
        /// </summary>
        [IgnoreDataMember]
        public int UserId { get; set; }
        public int QuotaWarningThreshold { get; set; }
        public int QuotaSendingProhibited { get; set; }
        public int QuotaReceivingProhibited { get; set; }

        /// <summary>
        /// The Exchange server (role) of the folder's organization.
        /// </summary>
        public int ExchangeServerId { get; set; }

        /// <summary>
        /// The folder's object on its server: its identity there.
        /// </summary>
        public string ADObjectId => ExternalRecordId;

        /// <summary>
        /// The folder's primary address.
        /// </summary>
        public string EmailPrimary => EmailID;
        /// <summary>
        /// The folder's identity in Exchange Online (its path); empty when the tenant was never asked.
        /// </summary>
        public string ExchangeDistinguishedName { get; set; }

    } 
    #endregion
    #region EXCH2013-240
    public class ExchangePublicFoldersDto : StatusDto
    {
        public List<ExchangePublicFolderDto> PFList { get; set; }

        public int TotalRecords { get; set; }
    }
    #endregion
    #region EXCH2013 - 245
    /// <summary>
    /// Paging settings come from PaginationDto. The name, owner and email fields narrow the results
    /// within one organization.
    /// </summary>
    public class ExchangePublicFolderSearchDto : PaginationDto
    {
        public string PublicFolderName { get; set; }

        public int OrganizationId { get; set; }

        public int OwnerId { get; set; }

        public string PFName { get; set; }

        public string EmailID { get; set; }

        public string DisplayName { get; set; }

        /// <summary>
        /// The list route's search: one folder (with UserId: whether it is the user's), the
        /// organization's Exchange server (role), a part of the name, mail enabled or not; the
        /// page (from 1) and order (SortOrder 0: ascending).
        /// </summary>
        public int? PublicFolderId { get; set; }
        public int? UserId { get; set; }
        public int? ExchangeServerId { get; set; }
        public string FilterPFName { get; set; }
        public bool? FilterIsEnabled { get; set; }
        public int? PageNumber { get; set; }
        public new int SortOrder { get; set; }

        /// <summary>
        /// Why the search can't be run, or null.
        /// </summary>
        [IgnoreDataMember]
        public string Error { get; private set; }

        /// <summary>
        /// True when the search can be run: its page from 1 on (the first when none is asked) and
        /// ten folders a page when no size is asked.
        /// </summary>
        [IgnoreDataMember]
        public bool IsValid4Get
        {
            get
            {
                PageNumber = PageNumber ?? 1;
                if (PageSize <= 0)
                {
                    PageSize = 10;
                }
                Error = PageNumber < 1 ? "The page number must be 1 or more." : null;
                return Error == null;
            }
        }

    }
    #endregion

    #region EXCH2013 - 267
    public class ExchangePFUserDto : StatusDto
    {
        public int PublicFolderId { get; set; }

        public string UserName { get; set; }

        public string DisplayName { get; set; }

        public string Permission { get; set; }

    }
    #endregion
    #region EXCH2013 - 268
    public class ExchangePFUsersListDto : StatusDto
    {
        /// <summary>
        /// The organization of the folder.
        /// </summary>
        public int OrganizationId { get; set; }

        /// <summary>
        /// The count is held as text, unlike the int TotalRecords on the folder list.
        /// </summary>
        public string TotalCount { get; set; }

        public List<ExchangePFUserDto> PFUsersList { get; set; }
    }
    #endregion
}
