using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// The site an FTP user is configured on.
    /// </summary>
    public class SiteConfiguration : BusinessBaseObject
    {
        public int SiteId { get; set; }
    }
}
