namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// The settings of a mail contact to change, each a modification (the new value); those left
    /// null are not changed.
    /// </summary>
    public class ExchangeMailContactPropertyDefinitionCollection
    {
        public PropertyModification DisplayName { get; set; }
        public PropertyModification FirstName { get; set; }
        public PropertyModification LastName { get; set; }
        public PropertyModification MailTipTranslations { get; set; }
        public PropertyModification Notes { get; set; }
        public PropertyModification Initials { get; set; }
        public PropertyModification State { get; set; }
        public PropertyModification GrantSendOnBehalfTo { get; set; }
        public PropertyModification RequireSenderAuthenticationEnabled { get; set; }
        public PropertyModification ModeratedBy { get; set; }
        public PropertyModification ModerationEnabled { get; set; }
        public PropertyModification ForwardingSmtpAddress { get; set; }
        public PropertyModification DeliverToMailboxAndForward { get; set; }
        public PropertyModification HiddenFromAddressListsEnabled { get; set; }
        public PropertyModification BlockedSendersHash { get; set; }
        public PropertyModification AcceptSendersHash { get; set; }
    }

    /// <summary>
    /// A change of one setting: its new value.
    /// </summary>
    public class PropertyModification
    {
        public PropertyUpdateOperation Operation { get; set; }
        public object Value { get; set; }
    }

    public enum PropertyUpdateOperation
    {
        Update
    }

    public static class PropertyUpdateOperationExtensions
    {
        public static PropertyModification CreateModification(this PropertyUpdateOperation operation, object value)
        {
            return new PropertyModification { Operation = operation, Value = value };
        }
    }

    /// <summary>
    /// How much of a recipient to read: Simple, its own settings and its accepted and rejected
    /// senders.
    /// </summary>
    public enum RetrieveLevel
    {
        Simple
    }
}
