/*
 * Data holder for one domain registrant, with a nested RegistrantDetailsDto and the members
 * inherited from StatusDto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System;
using System.Runtime.CompilerServices;

namespace BRARENEX.Workflow.Apis.Models.DomainRegistrants
{
    public class DomainRegistrantDto : StatusDto
    {
        public int DomainRegId { get; set; }
        public int UserId { get; set; }
        public string RegistrantName { get; set; }
        public string UserReg { get; set; }
        /// <summary>
        /// Both flags start as true, so a new instance reads true for each unless it is explicitly
        /// set.
        /// </summary>
        public Boolean Configured { get; set; } = true;
        public Boolean Activated { get; set; } = true;
        public RegistrantDetailsDto RegistrantDetails { get; set; }
        public bool UseCustomerDetails { get; set; }
    }
}
