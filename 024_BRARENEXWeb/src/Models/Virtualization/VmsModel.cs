/*
 * Carries one list of virtual machines with a total record count and a single machine id, on top
 * of the paging fields inherited from Shared.PaginationModel.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace BRARENEX.Web.Models.Virtualization
{
    public class VmsModel : Shared.PaginationModel
    {
        private IList<VmModel> _virtualMachines;
        private int _totalRecords;
        private int _virtualMachineId;
        public IList<VmModel> VirtualMachines
        {
            get
            {
                return _virtualMachines;
            }

            set
            {
                _virtualMachines = value;
            }
        }
        /// <summary>
        /// This is set separately and never taken from VirtualMachines.Count, so the two can
        /// differ, for example 5 rows in the list and a TotalRecords of 120.
        /// </summary>
        public int TotalRecords
        {
            get
            {
                return _totalRecords;
            }

            set
            {
                _totalRecords = value;
            }
        }
        public int VirtualMachineId { get { return _virtualMachineId; } set { _virtualMachineId = value; } }
    }
}
