/*
 * Carries one application pool's name with its CPU and memory usage figures, on top of inherited
 * pagination fields.
 */
#region References

using BRARENEX.Web.Models.Shared;

#endregion

namespace BRARENEX.Web.Models.Website
{
    public class ApplicationPoolProcessInfoModel : PaginationModel
    {
        public string ApplicationPoolName { get; set; }

        public int AppPoolCPUUsage { get; set; }

        public decimal AppPoolMemoryUsage { get; set; }
    }
}
