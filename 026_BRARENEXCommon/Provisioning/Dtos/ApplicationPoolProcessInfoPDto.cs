using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos
{
    [DataContract]
    public class ApplicationPoolProcessInfoPDto
    {
        /// <summary>
        /// The application pool.
        /// </summary>
        [DataMember]
        public string ApplicationPoolName { get; set; }

        /// <summary>
        /// Percent of the CPU its worker process uses.
        /// </summary>
        [DataMember]
        public int AppPoolCPUUsage { get; set; }

        /// <summary>
        /// Memory its worker process uses, in MB.
        /// </summary>
        [DataMember]
        public decimal AppPoolMemoryUsage { get; set; }
    }
}
