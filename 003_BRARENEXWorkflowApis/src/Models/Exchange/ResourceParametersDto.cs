namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    /// <summary>
    /// The parameters a request's resources are kept under: their organization.
    /// </summary>
    public class ResourceParametersDto
    {
        public int OrganizationId { get; set; }
    }
}
