using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// Provides functions to create an Organization object.
    /// </summary>
    public partial class Organization : BusinessBaseObject
    {
        /// <summary>
        /// Every field keeps its language default until a caller sets it: 0 for ids and totals,
        /// false for the flags and null for the strings. An id of 0 therefore cannot be told apart
        /// from one that was never assigned.
        /// </summary>
        private int organizationId;
        private string systemName;
        private int mailboxDatabaseId;
        private string mailboxDatabaseName;
        private int ownerId;
        private string ownerName;
        private string roleName;
        private int serverRoleId;
        private string mailServerType;
        private string serverName;
        private int addedBy;
        private string flag;
        private string sortBy;
        private string sortOrder;
        private int currentPage;
        private int pageSize;
        private int totalRecords;
        private int totalMailDomains;
        private int totalSharePointSites;
        private int totalSIPDomains;
        private int totalSkypeUsers;
        private int totalMailboxes;
        private int totalOffice365Users;
        private int totalSubscriptions;
        private int totalAdUsers;
        private int totalAdGroups;
        private int totalAdContacts;
        private bool isADSync;
        private bool isResourceSync;
        private string firstMailbox;
        private string samNameExp;
        private string ouPath;
        private int providerId;
        private string region;
        private string defaultDomain;
        private string addressLine1;
        private string addressLine2;
        private string city;
        private string firstName;
        private string lastName;
        private string emailAddress;
        private string phoneNumber;
        private string zipCode;
        private bool isO365Organization;
        private bool isMSOLOrganization;
        private string organizationMSOLId;
        private string primaryDomainPrefix;
        private string organizationSuffix;

        #region Protected

        #region Database Properties

        /// <summary>
        /// Gets or sets the unique id of the organization.
        /// </summary>
        /// <value>
        /// The unique id of the organization.
        /// </value>
        /// <remarks>
        /// Database Properties
        /// </remarks>
        public int OrganizationId
        {
            // The getter hands back the stored value as is. The setter accepts any int, including
            // 0 and negatives, with no check.
            get { return organizationId; }
            set { organizationId = value; }
        }

        /// <summary>
        /// Gets or sets the system name of the organization.
        /// </summary>
        /// <value>
        /// The name of the organization system.
        /// </value>
        /// <remarks>
        /// Database Properties
        /// </remarks>
        public String SystemName
        {
            // Null and empty strings are stored unchanged, as in every string property of this
            // class.
            get { return systemName; }
            set { systemName = value; }
        }

        /// <summary>
        /// Gets or sets the Id of the Mailbox log provider used by this organization.
        /// </summary>
        /// <value>
        /// The Id of the mailbox provider.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public int MailboxDatabaseId
        {
            // Stored separately from MailboxDatabaseName. Nothing here keeps the id and the name
            // in step, so a caller that changes one must also set the other.
            get { return mailboxDatabaseId; }
            set { mailboxDatabaseId = value; }
        }

        /// <summary>
        /// Gets MailboxDatabaseName.
        /// </summary>
        /// <value>
        /// MailboxDatabaseName.
        /// </value>
        /// <value>
        /// MailboxDatabaseName Information.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public string MailboxDatabaseName
        {
            get { return mailboxDatabaseName; }
            set { mailboxDatabaseName = value; }
        }

        /// <summary>
        /// Gets or sets the Id of the organization owner of this organization.
        /// </summary>
        /// <value>
        /// The unique Id of the user.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public int OwnerId
        {
            // Stored separately from OwnerName and RoleName. Setting the id never refreshes the
            // name or the role.
            get { return ownerId; }
            set { ownerId = value; }
        }

        /// <summary>
        /// Gets or sets the name of the organization owner of this organization.
        /// </summary>
        /// <value>
        /// The name of the owner.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public string OwnerName
        {
            get { return ownerName; }
            set { ownerName = value; }
        }

        /// <summary>
        /// Gets or sets the role of the organization owner of this organization.
        /// </summary>
        /// <value>
        /// The role name.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public string RoleName
        {
            get { return roleName; }
            set { roleName = value; }
        }

        /// <summary>
        /// Gets or sets the Id of the server role of this organization.
        /// </summary>
        /// <value>
        /// The unique Id of the server role.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public int ServerRoleId
        {
            get { return serverRoleId; }
            set { serverRoleId = value; }
        }

        /// <summary>
        /// Gets or sets the mail server type of the organization.
        /// </summary>
        /// <value>
        /// The mail server type.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public string MailServerType
        {
            get { return mailServerType; }
            set { mailServerType = value; }
        }

        /// <summary>
        /// Gets or sets the name of the server of this organization.
        /// </summary>
        /// <value>
        /// The name of the server.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public string ServerName
        {
            get { return serverName; }
            set { serverName = value; }
        }

        /// <summary>
        /// Gets or sets added by.
        /// </summary>
        /// <value>
        /// The added by.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public int AddedBy
        {
            // Holds whatever int the caller supplies. It defaults to 0 when never set.
            get { return addedBy; }
            set { addedBy = value; }
        }

        /// <summary>
        /// Gets or sets the flag.
        /// </summary>
        /// <value>
        /// The flag.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public string Flag
        {
            // Kept as a free-form string. This class gives no fixed set of values and does no
            // check on it.
            get { return flag; }
            set { flag = value; }
        }

        /// <summary>
        /// Gets or sets the sort by.
        /// </summary>
        /// <value>
        /// The sort by.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public string SortBy
        {
            // SortBy, SortOrder, CurrentPage and PageSize are listing settings that sit on the
            // entity next to the row data. They are passed through as set and never checked
            // against each other.
            get { return sortBy; }
            set { sortBy = value; }
        }

        /// <summary>
        /// Gets or sets the sort order.
        /// </summary>
        /// <value>
        /// The sort order.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public string SortOrder
        {
            // Stored as given, with no restriction to a known set of directions. A null value
            // stays null.
            get { return sortOrder; }
            set { sortOrder = value; }
        }

        /// <summary>
        /// Gets or sets the current page.
        /// </summary>
        /// <value>
        /// The current page.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public int CurrentPage
        {
            // No lower bound is enforced, so 0 or a negative page is kept unchanged.
            get { return currentPage; }
            set { currentPage = value; }
        }

        /// <summary>
        /// Gets or sets the size of the page.
        /// </summary>
        /// <value>
        /// The size of the page.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public int PageSize
        {
            // A page size of 0 is stored as is. Any page count derived from it, such as
            // TotalRecords / PageSize, would divide by zero.
            get { return pageSize; }
            set { pageSize = value; }
        }

        /// <summary>
        /// Gets or sets the total records.
        /// </summary>
        /// <value>
        /// The total records.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public int TotalRecords
        {
            // Paging count for a listing, kept apart from the per-service totals below. For
            // example, TotalRecords 45 with PageSize 20 spans three pages, the last holding 5
            // records.
            get { return totalRecords; }
            set { totalRecords = value; }
        }

        /// <summary>
        /// Gets Available Mail Domains.
        /// </summary>
        /// <value>
        /// MailDomains.
        /// </value>
        /// <value>
        /// Available Mail Domains Information.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public int TotalMailDomains
        {
            // The usage totals from here to TotalAdContacts are independent ints. None is summed
            // from or checked against another, so they can disagree.
            get { return totalMailDomains; }
            set { totalMailDomains = value; }
        }
    
        /// <summary>
        /// Gets Available Sharepoint Sites.
        /// </summary>
        /// <value>
        /// SharepointSites.
        /// </value>
        /// <value>
        /// SharepointSites Information.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public int TotalSharePointSites
        {
            get { return totalSharePointSites; }
            set { totalSharePointSites = value; }
        }
        
        /// <summary>
        /// Gets TotalSIPDomains.
        /// </summary>
        /// <value>
        /// TotalSIPDomains.
        /// </value>
        /// <value>
        /// TotalSIPDomains Information.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public int TotalSIPDomains
        {
            get { return totalSIPDomains; }
            set { totalSIPDomains = value; }
        }
        
        /// <summary>
        /// Gets TotalSkypeUsers.
        /// </summary>
        /// <value>
        /// TotalSkypeUsers.
        /// </value>
        /// <value>
        /// TotalSkypeUsers Information.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public int TotalSkypeUsers
        {
            get { return totalSkypeUsers; }
            set { totalSkypeUsers = value; }
        }
        
        /// <summary>
        /// Gets TotalMailboxes.
        /// </summary>
        /// <value>
        /// TotalMailboxes.
        /// </value>
        /// <value>
        /// TotalMailboxes Information.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public int TotalMailboxes
        {
            // Kept separate from TotalOffice365Users and TotalAdUsers. No relation between these
            // counts is enforced here.
            get { return totalMailboxes; }
            set { totalMailboxes = value; }
        }
        
        /// <summary>
        /// Gets TotalOffice365Users.
        /// </summary>
        /// <value>
        /// TotalOffice365Users.
        /// </value>
        /// <value>
        /// TotalOffice365Users Information.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public int TotalOffice365Users
        {
            get { return totalOffice365Users; }
            set { totalOffice365Users = value; }
        }
        
        /// <summary>
        /// Gets TotalSubscriptions.
        /// </summary>
        /// <value>
        /// TotalSubscriptions.
        /// </value>
        /// <value>
        /// TotalSubscriptions Information.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public int TotalSubscriptions
        {
            get { return totalSubscriptions; }
            set { totalSubscriptions = value; }
        }
        
        /// <summary>
        /// Gets TotalAdUsers.
        /// </summary>
        /// <value>
        /// TotalAdUsers.
        /// </value>
        /// <value>
        /// TotalAdUsers Information.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public int TotalAdUsers
        {
            get { return totalAdUsers; }
            set { totalAdUsers = value; }
        }
        
        /// <summary>
        /// Gets TotalAdGroups.
        /// </summary>
        /// <value>
        /// TotalAdGroups.
        /// </value>
        /// <value>
        /// TotalAdGroups Information.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public int TotalAdGroups
        {
            get { return totalAdGroups; }
            set { totalAdGroups = value; }
        }
        
        /// <summary>
        /// Gets TotalAdContacts.
        /// </summary>
        /// <value>
        /// TotalAdContacts.
        /// </value>
        /// <value>
        /// TotalAdContacts Information.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public int TotalAdContacts
        {
            get { return totalAdContacts; }
            set { totalAdContacts = value; }
        }
        
        /// <summary>
        /// Gets or sets IsADSync.
        /// </summary>
        /// <value>
        /// IsADSync.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public Boolean IsADSync
        {
            // IsADSync and IsResourceSync are independent flags. Either, both or neither may be
            // true.
            get { return isADSync; }
            set { isADSync = value; }
        }

        /// <summary>
        /// Gets or sets IsResourceSync.
        /// </summary>
        /// <value>
        /// IsResourceSync.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public Boolean IsResourceSync
        {
            get { return isResourceSync; }
            set { isResourceSync = value; }
        }

        /// <summary>
        /// Gets FirstMailbox.
        /// </summary>
        /// <value>
        /// FirstMailbox.
        /// </value>
        /// <value>
        /// FirstMailbox Information.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public string FirstMailbox
        {
            // Stored as given, with no link enforced to TotalMailboxes. It may be null even when
            // the total is above 0.
            get { return firstMailbox; }
            set { firstMailbox = value; }
        }
        
        /// <summary>
        /// Gets SAMNameExp.
        /// </summary>
        /// <value>
        /// SAMNameExp.
        /// </value>
        /// <value>
        /// SAMNameExp Information.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public string SAMNameExp
        {
            // Kept as an opaque string and passed through without parsing.
            get { return samNameExp; }
            set { samNameExp = value; }
        }
        
        /// <summary>
        /// Gets OUPath.
        /// </summary>
        /// <value>
        /// OUPath.
        /// </value>
        /// <value>
        /// OUPath Information.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public string OUPath
        {
            // Held as a plain string and never parsed or validated here.
            get { return ouPath; }
            set { ouPath = value; }
        }
        
        /// <summary>
        /// Gets ProviderId.
        /// </summary>
        /// <value>
        /// ProviderId.
        /// </value>
        /// <value>
        /// ProviderId Information.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public int ProviderId
        {
            // Defaults to 0 when never assigned.
            get { return providerId; }
            set { providerId = value; }
        }
        
        /// <summary>
        /// Gets Region.
        /// </summary>
        /// <value>
        /// Region.
        /// </value>
        /// <value>
        /// Region Information.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public string Region
        {
            get { return region; }
            set { region = value; }
        }
        
        /// <summary>
        /// Gets DefaultDomain.
        /// </summary>
        /// <value>
        /// DefaultDomain.
        /// </value>
        /// <value>
        /// DefaultDomain Information.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public string DefaultDomain
        {
            // Stored on its own. It is not derived from PrimaryDomainPrefix or OrganizationSuffix,
            // and those values are not derived from it.
            get { return defaultDomain; }
            set { defaultDomain = value; }
        }
        
        /// <summary>
        /// Gets AddressLine1.
        /// </summary>
        /// <value>
        /// AddressLine1.
        /// </value>
        /// <value>
        /// AddressLine1 Information.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public string AddressLine1
        {
            // The address and contact fields from here to ZipCode are independent strings with no
            // format checks. Any of them may be null.
            get { return addressLine1; }
            set { addressLine1 = value; }
        }
        
        /// <summary>
        /// Gets AddressLine2.
        /// </summary>
        /// <value>
        /// AddressLine2.
        /// </value>
        /// <value>
        /// AddressLine2 Information.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public string AddressLine2
        {
            get { return addressLine2; }
            set { addressLine2 = value; }
        }
        
        /// <summary>
        /// Gets City.
        /// </summary>
        /// <value>
        /// City.
        /// </value>
        /// <value>
        /// City Information.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public string City
        {
            get { return city; }
            set { city = value; }
        }
        
        /// <summary>
        /// Gets FirstName.
        /// </summary>
        /// <value>
        /// FirstName.
        /// </value>
        /// <value>
        /// FirstName Information.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public string FirstName
        {
            get { return firstName; }
            set { firstName = value; }
        }
        
        /// <summary>
        /// Gets LastName.
        /// </summary>
        /// <value>
        /// LastName.
        /// </value>
        /// <value>
        /// LastName Information.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public string LastName
        {
            get { return lastName; }
            set { lastName = value; }
        }
        
        /// <summary>
        /// Gets EmailAddress.
        /// </summary>
        /// <value>
        /// EmailAddress.
        /// </value>
        /// <value>
        /// EmailAddress Information.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public string EmailAddress
        {
            get { return emailAddress; }
            set { emailAddress = value; }
        }
        
        /// <summary>
        /// Gets PhoneNumber.
        /// </summary>
        /// <value>
        /// PhoneNumber.
        /// </value>
        /// <value>
        /// PhoneNumber Information.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public string PhoneNumber
        {
            get { return phoneNumber; }
            set { phoneNumber = value; }
        }
        
        /// <summary>
        /// Gets ZipCode.
        /// </summary>
        /// <value>
        /// ZipCode.
        /// </value>
        /// <value>
        /// ZipCode Information.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public string ZipCode
        {
            get { return zipCode; }
            set { zipCode = value; }
        }
        
        /// <summary>
        /// Gets IsO365Organization.
        /// </summary>
        /// <value>
        /// IsO365Organization.
        /// </value>
        /// <value>
        /// IsO365Organization Information.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public Boolean IsO365Organization
        {
            // IsO365Organization and IsMSOLOrganization are separate flags. Nothing here ties one
            // to the other or to OrganizationMSOLId being set.
            get { return isO365Organization; }
            set { isO365Organization = value; }
        }

        /// <summary>
        /// Gets IsMSOLOrganization.
        /// </summary>
        /// <value>
        /// IsMSOLOrganization.
        /// </value>
        /// <value>
        /// IsMSOLOrganization.
        /// </value>
        /// <value>
        /// IsMSOLOrganization Information.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public Boolean IsMSOLOrganization
        {
            get { return isMSOLOrganization; }
            set { isMSOLOrganization = value; }
        }

        /// <summary>
        /// Gets OrganizationMSOLId.
        /// </summary>
        /// <value>
        /// OrganizationMSOLId.
        /// </value>
        /// <value>
        /// OrganizationMSOLId Information.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public string OrganizationMSOLId
        {
            // Stored as a string with no format check. It can stay null while IsMSOLOrganization
            // is true.
            get { return organizationMSOLId; }
            set { organizationMSOLId = value; }
        }

        /// <summary>
        /// Gets PrimaryDomainPrefix.
        /// </summary>
        /// <value>
        /// PrimaryDomainPrefix.
        /// </value>
        /// <value>
        /// PrimaryDomainPrefix Information.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public string PrimaryDomainPrefix
        {
            // Kept apart from OrganizationSuffix. Nothing here joins the two values or requires
            // either to be set.
            get { return primaryDomainPrefix; }
            set { primaryDomainPrefix = value; }
        }

        /// <summary>
        /// Gets OrganizationSuffix.
        /// </summary>
        /// <value>
        /// OrganizationSuffix.
        /// </value>
        /// <value>
        /// OrganizationSuffix Information.
        /// </value>
        /// <remarks>
        /// Database Property
        /// </remarks>
        public string OrganizationSuffix
        {
            get { return organizationSuffix; }
            set { organizationSuffix = value; }
        }
        #endregion

        #region Mapping of the DataRow
        public string Description { get; set; }
        public string DomainName { get; set; }
        public int ModifiedBy { get; set; }
        public string Name { get; set; }
        public int TypeId { get; set; }
        public int CountryId { get; set; }
        public string State { get; set; }
        public int? ActiveDirectoryTrustId { get; set; }
        public bool Delete { get; set; }
        public int? ResellerId { get; set; }
        public int? ExchangeVersionID { get; set; }
        public string Status { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public Guid? RecipientManagementSetId { get; set; }
        public string CustomSettings { get; set; }
        public string RetentionPolicyId { get; set; }
        public string SkypePolicyId { get; set; }
        public string SiteId { get; set; }

        /// <summary>
        /// The subscription plans of the organization: its owner's plans named after it.
        /// </summary>
        [NotMapped]
        public List<Plan> Plans { get; set; } = new List<Plan>();

        /// <summary>
        /// The organization's key by the name the Office 365 SharePoint transactions read it.
        /// </summary>
        public int Id => OrganizationId;

        /// <summary>
        /// The Office 365 tenant of the organization (read when first asked).
        /// </summary>
        public Office365OrganizationDetails Office365Details => _office365Details ?? (_office365Details = Office365OrganizationDetails.Of(this));

        private Office365OrganizationDetails _office365Details;

        /// <summary>
        /// This method is used to map data from data row to the actual business entity.
        /// </summary>
        /// <param name="row">The type of the data row.</param>
        /// <returns>
        /// True/False depending on the success or failure of setting the object property values.
        /// </returns>
        public override bool MapData(DataRow row)
        {
            return true;
        }
        #endregion

        #endregion
    }
}
