#region References


#endregion

namespace BRARENEX.Web.Models.Website
{
    /// <summary>
    /// One row of the pool list: the pool's settings plus the virtual directory it serves and its
    /// live usage.
    /// </summary>
    public class ApplicationPoolWithVDModel : ApplicationPoolModel
    {
        /// <summary>
        /// Set the Website name
        /// </summary>
        public string WebsiteName { get; set; }

        /// <summary>
        /// Set Virtual Directory Name
        /// </summary>
        public string VirtualDirectoryName { get; set; }

        public string VirDirectoryRootPath { get; set; }

        /// <summary>
        /// Current CPU usage of the pool, carried for display next to its virtual directory.
        /// </summary>
        public int AppPoolCPUUsage { get; set; }

        public decimal AppPoolMemoryUsage { get; set; }
    }
}
