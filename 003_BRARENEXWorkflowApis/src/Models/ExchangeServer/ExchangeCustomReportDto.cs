/*
 * Describes a custom Exchange report: the command to run, the target server and its credentials,
 * and the output fields, plus the status fields inherited from StatusDto. Its only validation
 * comes from the attributes on its properties.
 */
using BRARENEX.Workflow.Apis.Attributes.Validation;
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    public class ExchangeCustomReportDto : StatusDto
    {
        /// <summary>
        /// By default, Required rejects null, empty and whitespace-only strings.
        /// </summary>
        [Required]
        public string AdministratorName { get; set; }
        public IList<ExchangeGenericReportArgumentsDto> ExchangeCustomReportOutputFields { get; set; }
        [Required]
        public string ExchangeCommand { get; set; }
        public string ReportDescription { get; set; }
        public int ReportId { get; set; }
        [Required]
        public string ReportName { get; set; }
        [Required]
        public string Password { get; set; }
        public string ServerIp { get; set; }
        public string ServerName { get; set; }
        /// <summary>
        /// An omitted ServerRoleId binds as 0, because an int cannot be null.
        /// </summary>
        [NonZero]
        public int ServerRoleId { get; set; }
        public int UserId { get; set; }
    }
}
