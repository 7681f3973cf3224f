namespace BRARENEX.Workflow.Apis.Models.Types
{
    /// <summary>
    /// The outcome of a provisioning call as the Skype transactions keep it in StatusDto.StatusId.
    /// </summary>
    public enum StatusEnum
    {
        Backend_OperationSuccess = 1,
        Backend_OperationFailed = 2,
        HttpRequest_NotAcceptable = 3,
        QuotaGeneralException = 4,
        LocalApi_InsertException = 5,
        QuotaExceededException = 6,
        HttpRequest_NoResponse = 7,
        HttpRequest_NotFound = 8,
        Provisioning_ProvisioningException = 9
    }

    /// <summary>
    /// The detail of a StatusEnum outcome (StatusDto.SubStatusId).
    /// </summary>
    public enum SubStatusEnum
    {
        NoChangeDetected = 1,
        CommunicationObjectFaulted = 2,
        RequestedResourceNotFound = 3
    }
}
