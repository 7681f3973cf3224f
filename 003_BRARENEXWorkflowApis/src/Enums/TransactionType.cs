namespace BRARENEX.Workflow.Apis.Enums
{
    /// <summary>
    /// What an organization's tracked transaction is for.
    /// </summary>
    public enum TransactionType
    {
        SkypeSipDomain = 1,
        Sip = 2
    }
}
