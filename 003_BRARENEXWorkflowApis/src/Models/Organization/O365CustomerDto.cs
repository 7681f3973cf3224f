/*
 * Describes an Office 365 customer tied to a tenant and an owner, and a list of such customers
 * with a record total; both derive from StatusDto.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Organization
{
    public class O365CustomerDto: StatusDto
    {
        public string CompanyName { get; set; }
        
        [Required]
        public string TenantId { get; set; }

        public int ServerRoleId { get; set; }

        [Required]
        public int OwnerId { get; set; }

        /// <summary>
        /// IgnoreDataMember keeps this value out of serialized input and output.
        /// </summary>
        [IgnoreDataMember]
        public int AddedBy { get; set; }
    }

    public class O365CustomerListDto: StatusDto
    {
        public IList<O365CustomerDto> Organizations { get; set; }
        public int TotalRecords { get; set; }
    }
}
