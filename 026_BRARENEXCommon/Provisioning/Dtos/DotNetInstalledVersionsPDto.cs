using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos
{
    [DataContract]
    public class DotNetInstalledVersionsPDto
    {
        /// <summary>
        /// The .NET version the virtual directory runs; empty when it runs no managed code.
        /// </summary>
        [DataMember]
        public string DotNetInstalledVersions { get; set; }
    }
}
