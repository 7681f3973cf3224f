using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// An operation that can be configured on a control server.
    /// </summary>
    public class ConfiguredOperation : BusinessBaseObject
    {
        public int ConfiguredOpertionId { get; set; }
    }
}
