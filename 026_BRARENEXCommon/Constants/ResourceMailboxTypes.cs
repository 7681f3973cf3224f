namespace BRARENEX.Common.Constants
{
    #region Resource links

    /// <summary>
    /// The role a resource holds in a link between two resources (a resource-resource row's
    /// BitRoleId): the administrator roles, a resource mailbox's policy users (book-in,
    /// request-in, request-out), a delegate user and a security group.
    /// </summary>
    public enum RoleTypes
    {
        User = 1,
        SystemAdmin = 2,
        HRAdmin = 3,
        SalesAdmin = 4,
        SupportAdmin = 5,
        FinanceAdmin = 6,
        BillingAdmin = 7,
        ServiceAdmin = 8,
        SecurityGroup = 9,
        Bookin = 10,
        Requestin = 11,
        Requestout = 12
    }

    /// <summary>
    /// What a link between two resources grants (a resource-resource row's
    /// BitResourceAssignmentFlagsId): the three mailbox delegate permissions, or a booking policy.
    /// </summary>
    public enum ResourceAssignmentFlags
    {
        ExgFullMailboxAccess = 1,
        ExgSendAs = 2,
        ExgSendOnBehalfOf = 3,
        ExgPolicy = 4
    }

    /// <summary>
    /// A delegate permission as a request names it; each value is the assignment flag it is stored
    /// as (see <see cref="ResourceAssignmentFlags"/>).
    /// </summary>
    public enum RecipientListPermissionTypes
    {
        FullAccess = ResourceAssignmentFlags.ExgFullMailboxAccess,
        SendAs = ResourceAssignmentFlags.ExgSendAs,
        SendOnBehalf = ResourceAssignmentFlags.ExgSendOnBehalfOf
    }

    /// <summary>
    /// How a resource is accessed (CN: by its common name in the directory).
    /// </summary>
    public enum ResourceAccessTypes
    {
        CN = 1
    }

    /// <summary>
    /// Where a resource's record comes from (CResource: the panel's own resource table).
    /// </summary>
    public enum XdetachResourceTypes
    {
        CResource = 1
    }

    #endregion

    #region Mailboxes

    /// <summary>
    /// The kind of a mailbox as the Exchange server reports it.
    /// </summary>
    public enum MailboxTypeOptions
    {
        UserMailbox = 0,
        RoomMailbox = 1,
        EquipmentMailbox = 2,
        SharedMailbox = 3
    }

    /// <summary>
    /// The kind of a mailbox resource on a hosting Exchange server.
    /// </summary>
    public enum ResourceTypeEnum
    {
        ExchangeUserMailbox = 1,
        ExchangeRoomMailbox = 2,
        ExchangeEquipmentMailbox = 3
    }

    /// <summary>
    /// Whether an address of a mailbox is its primary (reply) address or a secondary one.
    /// </summary>
    public enum ProxyAddressTypes
    {
        Secondary = 0,
        Primary = 1
    }

    /// <summary>
    /// Who may book a resource mailbox from outside the organization.
    /// </summary>
    public enum SchedulingOptions
    {
        None = 0,
        Everyone = 1,
        Organization = 2
    }

    /// <summary>
    /// The free/busy status a resource mailbox gives a meeting it answers.
    /// </summary>
    public enum SchedulingStatusOptions
    {
        Free = 0,
        Tentative = 1,
        Busy = 2,
        OutOfOffice = 3
    }

    /// <summary>
    /// The plan kind a resource's plan belongs to.
    /// </summary>
    public enum ResourcePlanTypes
    {
        Exchange = 1
    }

    /// <summary>
    /// How a subscription pays: in advance, or billed afterwards.
    /// </summary>
    public enum TpBalanceType
    {
        Prepaid = 1,
        Postpaid = 2
    }

    /// <summary>
    /// The calling plan of a Skype user.
    /// </summary>
    public enum SkypeCallingPlanOption
    {
        None = 0,
        Domestic = 1,
        International = 2
    }

    #endregion
}
