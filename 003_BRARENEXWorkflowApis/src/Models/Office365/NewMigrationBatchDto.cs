/*
 * Defines the input for creating a migration batch, with name, organization id and endpoint name
 * marked required, and optional delivery domain, user CSV path and user list. It also defines
 * result types for a list of migration endpoints with a total count and for an endpoint search by
 * name and owner.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Office365
{
    public class NewMigrationBatchDto
    {
        [Required]
        public string Name { get; set; }
        /// <summary>
        /// Because int cannot be null, a missing value arrives as 0 and still passes this
        /// attribute.
        /// </summary>
        [Required]
        public int O365OrganizationId { get; set; }
        [Required]
        public string EndpointName { get; set; }
        public string TargetDeliveryDomain { get; set; }
        public string UserCsvFilePath { get; set; }
        public IList<string> UsersToMigrate { get; set; }
    }

    public class ExchangeMigrationEndpointListsDto : StatusDto
    {
        public IList<ExchangeMigrationEndpointDto> EndpointList { get; set; }
        public int TotalRecords { get; set; }
    }

    public class ExchangeMigrationEndpointSearchDto : StatusDto
    {
        public string EndpointName { get; set; }
        public int OwnerId { get; set; }
    }
}
