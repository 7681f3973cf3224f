using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;


namespace BRARENEX.Workflow.Apis.Models.Virtualization
{
    public class AssignVmIpAddressesDto : IValidatableObject
    {
        /// <summary>
        /// Excluded from serialization, so it is never read from or written to the request body.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }

        public int VirtualMachineId { get; set; }

        /// <summary>
        /// Requested number of new addresses; public and private counts are given separately.
        /// </summary>
        public int NoOfPublicIpAddresses { get; set; }

        public int NoOfPrivateIpAddresses { get; set; }

        /// <summary>
        /// The ids of the pool's addresses chosen for the machine; the first free ones are taken when none are given.
        /// </summary>
        public List<int> IpAddressList { get; set; }

        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            yield return null;
        }
    }
}
