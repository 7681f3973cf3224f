/*
 * View models for the IP address screens: a paged list of addresses with a total count, the public
 * and private address counts, and the form for assigning addresses to a virtual machine.
 * VmIpAddressesModel inherits the assignment fields and adds separate public and private address
 * lists, so one object carries both the choices and the candidates.
 */
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Web.Models.Virtualization
{
    public class IpAddressesModel : PaginationModel
    {
        #region Properties
        public IList<IpAddressModel> IpAddresses { get; set; }
        public string GarvarenAddressesType { get; set; }

        public int TotalRecords { get; set; }
        #endregion
    }

    public class IpAddressManagerModel : TemplateModel
    {
        #region Properties
        public int NoOfPublicIpAddresses { get; set; }
        public int NoOfPrivateIpAddresses { get; set; }
        #endregion
    }

    /// <summary>
    /// Extends the assignment form instead of repeating it, so VirtualMachineId, IpAddressList and
    /// both counts bind alongside the two address lists.
    /// </summary>
    public class VmIpAddressesModel : AssignVmIpAddressesModel
    {
        #region Properties
        public IList<IpAddressModel> PublicIpAddresses { get; set; }
        public IList<IpAddressModel> PrivateIpAddresses { get; set; }
        #endregion
    }

    public class AssignVmIpAddressesModel : TemplateModel
    {
        /// <summary>
        /// The addresses of the pool chosen for the machine (their ids).
        /// </summary>
        public List<int> IpAddressList { get; set; }

        #region Properties
        public int VirtualMachineId { get; set; }

        [Web.Attributes.Validation.LocalizedRequired("ip-address", "JS2")]
        public int NoOfPublicIpAddresses { get; set; }

        [Web.Attributes.Validation.LocalizedRequired("ip-address", "JS2")]
        public int NoOfPrivateIpAddresses { get; set; }
        #endregion
    }
}
