namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    using BRARENEX.Workflow.Apis.Models.Shared;
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// Both values are validated as required before a lookup of lists by administrator.
    /// </summary>
    public class GetExchangeDistributionListByAdministratorDto : StatusDto
    {
        [Required]
        public int OrganizationId { get; set; }

        [Required]
        public string Administrator { get; set; }
    }
}
