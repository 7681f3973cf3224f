namespace HC.Common.HC.Constants
{
    /// <summary>
    /// The panel's account: the vendor every mailbox and domain it keeps belongs to, and the account types.
    /// </summary>
    public static class HC_AccountConstants
    {
        public const int VENDOR_ID = 1;
        /// <summary>
        /// The account type of a mailbox used through delegates (a resource mailbox).
        /// </summary>
        public const int EXCHANGE_DELEGATE_ACCOUNT_ID = 3;
    }

    /// <summary>
    /// Separators and the recipient types of Exchange mailboxes.
    /// </summary>
    public static class HC_CommonConstants
    {
        public const string AT_THE_RATE = "@";
        public const string SINGLE_BACK_SLASH = "\\";
        /// <summary>
        /// What an organizational unit's stored name begins with.
        /// </summary>
        public const string PREFIX_LITERAL = "OU=";
        /// <summary>
        /// The user type of a room or equipment mailbox.
        /// </summary>
        public const string UTYPE_RESOURCE_MAILBOX = "ResourceMailbox";
        /// <summary>
        /// The kind of object a queued provisioning message makes: a resource mailbox.
        /// </summary>
        public const string TYPE_OF_RESOURCE_MAILBOX = "ResourceMailbox";
    }

    /// <summary>
    /// Organization-level choices, the commands and the priorities of the queued Exchange changes.
    /// </summary>
    public static class HC_CompanyConstants
    {
        /// <summary>
        /// A mailbox made in the organization's own organizational unit (not a sub-OU).
        /// </summary>
        public const int OU_Parent_level = 1;
        public const int PER_USER_EXG_LITE_PLANID = 1;
        public const int USER_ROLE_EXCHANGE_RESOURCE_MAILBOX = 2;

        public const string ADD_POWERSHELL_COMMAND = "Add";
        public const string REMOVE_POWERSHELL_COMMAND = "Remove";
        public const string UPDATE_POWERSHELL_COMMAND = "Update";

        /// <summary>
        /// The priorities (and so the kinds) of the queued resource mailbox changes.
        /// </summary>
        public const int OSINVOKE_RESOURCE_PRIORITY = 1;
        public const int USER_ROLE_DELEGATE_MBX_PRIORITY = 2;
        public const int USER_ROLE_BOOKINPOLICY_PRIORITY = 3;
        public const int USER_ROLE_REQUESTINPOLICY_PRIORITY = 4;
        public const int USER_ROLE_OUTOFPOLICY_PRIORITY = 5;
        public const int USER_ROLE_RESOURCE_MAILBOX_POLICY_PRIORITY = 6;

        /// <summary>
        /// The lists of a resource mailbox's booking policy.
        /// </summary>
        public static class ExEntityConstants
        {
            public const string InPolicy = "InPolicy";
            public const string OutPolicy = "OutPolicy";
        }

        /// <summary>
        /// What a recipient of a booking policy list may do.
        /// </summary>
        public static class EntityActionConstants
        {
            public const string BookInPolicy = "BookInPolicy";
            public const string RequestInPolicy = "RequestInPolicy";
            public const string OutOfPolicy = "OutOfPolicy";
        }
    }
}
