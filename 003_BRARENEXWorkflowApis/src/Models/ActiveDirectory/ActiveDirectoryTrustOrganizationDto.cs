/*
 * Pairs an organization id with its name, on top of the StatusDto fields.
 */
using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ActiveDirectory
{
    public class ActiveDirectoryTrustOrganizationDto
        : StatusDto
    {
        /// <summary>
        /// Required on a non-nullable int never fails, because an omitted value binds as 0.
        /// </summary>
        [Required]
        public int OrganizationId { get; set; }
        public string OrganizationName { get; set; }
    }
}
