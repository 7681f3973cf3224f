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

        /// <summary>
        /// The administrator's record, and the page of its lists asked for.
        /// </summary>
        public int AdministratorId { get; set; }
        public MetaDto Meta { get; set; } = new MetaDto();
    }
}
