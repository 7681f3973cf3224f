namespace BRARENEX.Workflow.Apis.Constants
{
    /// <summary>
    /// Audited operations on users and their billing (the audit entry records the member's name).
    /// </summary>
    public enum EnumUserOperation
    {
        AddUser,
        UpdateUser,
        UpdateUserProfile,
        UpdateUserMicrosoftProfile,
        DeleteUser,
        EnableUser,
        DisableUser,
        ChangePassword,
        SendPasswordConfirm,
        UpdateUserBillingConfig,
        ResumeBillingCycle,
        AddBillingProfile,
        UpdateBillingProfile,
        DeleteBillingProfile,
        ActivateBillingProfile,
        DeactivateBillingProfile,
        SetDefaultBillingProfile
    }
}
