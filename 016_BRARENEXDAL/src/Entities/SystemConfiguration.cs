using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A system-wide setting: a key and its value.
    /// </summary>
    public class SystemConfiguration : BusinessBaseObject
    {
        public int SystemConfigurationId { get; set; }

        public string SystemConfigurationKey { get; set; }

        public string DataValue { get; set; }
    }
}
