namespace BRARENEX.Workflow.Apis.Models.Shared.Enums
{
    /// <summary>
    /// The codes a call answers its caller with (HttpResponseExceptionHelper turns a refusal into
    /// its HTTP answer).
    /// </summary>
    public enum ApiStatusCodes
    {
        Success = 200,
        ResourceIdIsInvalid = 4001,
        JournalRule_ServerRoleInvalid = 4002,
        ErrorOccuredWhileProcessing = 5000
    }

    /// <summary>
    /// What an organization's journal rule is set up by: the organization itself, or one server
    /// role (ServerRole names it).
    /// </summary>
    public enum JournalRuleSetupBy
    {
        Organization = 0,
        ServerRole = 1
    }
}
