namespace BRARENEX.Workflow.Apis.Constants
{
    /// <summary>
    /// The text templates the back end sends to a user, by their template name.
    /// </summary>
    public enum EnumTextTemplateCode
    {
        AccountCreation,
        AccountDisabled,
        PasswordConfirmation,
        ResetUserPassword
    }

    /// <summary>
    /// How a text template is sent.
    /// </summary>
    public enum EnumTextTemplateType
    {
        Email
    }
}
