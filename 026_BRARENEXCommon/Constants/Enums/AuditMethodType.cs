namespace BRARENEX.Common.Constants.Enums
{
    /// <summary>
    /// Audited actions named by the domain registration screens (the audit entry records the member's name).
    /// </summary>
    public enum AuditMethodType
    {
        AddDomainRegistrantConfiguration,
        SetDomainRegistrantPrivacy,
        DeleteRegistrant,
        UpdateDomainRegistrant,
        UpdateTLD
    }
}
