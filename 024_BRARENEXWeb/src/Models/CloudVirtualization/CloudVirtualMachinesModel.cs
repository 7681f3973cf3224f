/*
 * Holds one page of an organization's virtual machines, with paging state inherited from
 * PaginationModel.
 */
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.CloudVirtualization
{
    public class CloudVirtualMachinesModel : PaginationModel
    {
        public int OrganizationId { get; set; }
        /// <summary>
        /// No initializer, so this stays null until it is set.
        /// </summary>
        public IList<CloudVirtualMachineModel> VirtualMachines { get; set; }
        public int TotalRecords { get; set; }
    }
}
