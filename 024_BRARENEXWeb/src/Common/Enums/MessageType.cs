namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// Kind of a message shown to the user or recorded on a model: the outcome of an action
    /// (Success, Information, Warning, Danger, Error) or a change of a property's value (Changed).
    /// </summary>
    public enum MessageType
    {
        Success,
        Information,
        Warning,
        Danger,
        Error,
        Changed
    }
}
