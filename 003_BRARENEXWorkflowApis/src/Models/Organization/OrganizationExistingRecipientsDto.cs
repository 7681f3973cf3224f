/*
 * Describes a query for an organization's existing recipients. DataAnnotations marks ServerRoleId,
 * OrganizationId, ListType and MailDomainName as required, while the trust, the name and the
 * search value stay optional.
 */
using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Organization
{
    public class OrganizationExistingRecipientsDto
    {
        [Required]
        public int ServerRoleId { get;  set; }

        [Required]
        public int OrganizationId { get; set; }
        public int ActiveDirectoryTrustId { get; set; }
        public string OrganizationName { get; set; }
        
       
       [Required]
        public string ListType { get; set; }
      

       [Required]
       public string MailDomainName { get; set; }

       /// <summary>
       /// Not marked required, so validation accepts a null search value.
       /// </summary>
       public string Searchvalue { get; set; }
    }
}
