using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Servers
{
    /// <summary>
    /// Ram summary dto contains basic information about memory on the server like usage and size.
    /// </summary>
    public class RamSummaryDto : StatusDto
    {
        /// <summary>
        /// Current percentage of physical memory usage.
        /// </summary>
        public int RamUsage { get; set; }
        /// <summary>
        /// Installed physical memory in GB.
        /// </summary>
        public int PhysicalTotal { get; set; }
        /// <summary>
        /// Speed of memory in Mhz.
        /// </summary>
        public string Speed { get; set; }
        /// <summary>
        /// Type of ram memory ex. : "DDR3".
        /// </summary>
        public string RamType { get; set; }
        /// <summary>
        /// Amount of physical memory available to the operating system, formatted for display.
        /// </summary>
        public int PhysicalAvailable { get; set; }
        /// <summary>
        /// Used physical memory in GB.
        /// </summary>
        public int PhysicalUsed { get; set; }
        /// <summary>
        /// Holds whole numbers only, like the other memory counters, so any fractional amount must
        /// be rounded or truncated before it is stored here. No unit is fixed by this type, so
        /// whoever fills it and whoever reads it must agree on one.
        /// </summary>
        public int SystemCache { get; set; }
        /// <summary>
        /// Total amount of physical memory used by the operating system, formatted for display.
        /// </summary>
        public int KernelTotal { get; set; }
        /// <summary>
        /// Total number of kilobytes that can be transferred from the paging file to disk and back.
        /// </summary>
        public int KernelPaged { get; set; }
        ///<summary> 
        /// Total number of nonpaged kilobytes. Nonpaged kilobytes cannot be paged to disk.
        ///</summary>
        public int KernelNonPaged { get; set; }
        /// <summary>
        /// Total memory that has been committed for use, formatted for display.
        /// </summary>
        public int CommitTotal { get; set; }
        /// <summary>
        /// Current memory available for user-mode allocations that are required to support the execution of 
        /// user-mode applications.
        /// </summary> 
        public int CommitLimit { get; set; }
        /// <summary>
        /// Maximum amount of memory that has been committed for any one session since the last computer
        /// restart.
        /// </summary>
        public int CommitPeak { get; set; }
        /// <summary>
        /// Holds a whole number like its neighbours and shares their int range, so a value above
        /// about 2.1 billion in the chosen unit cannot be stored here. Pick a unit large enough to
        /// keep real server sizes inside that range.
        /// </summary>
        public int PageSize { get; set; }
        /// <summary>
        /// Total number of handles open on the computer.
        /// </summary>
        public int HandlesCount { get; set; }
        /// <summary>
        /// Total number of processes running on the computer.
        /// </summary>
        public int ProcessCount { get; set; }
        /// <summary>
        /// Total number of threads running on the computer.
        /// </summary>
        public int ThreadCount { get; set; }
        /// <summary>
        ///  Memory allocated as virtual memory
        /// </summary>
        public int TotalVirtualMemory { get; set; }
        /// <summary>
        /// Used virtual memory.
        /// </summary>
        public int UsedVirtualMemory { get; set; }
        /// <summary>
        /// Available virtual memory.
        /// </summary>
        public int FreeVirtualMemory { get; set; }
        /// <summary>
        /// Allocated Virtual memory in percent.
        /// </summary>
        public int PercentVirtualMemoryUsed { get; set; }
    }
}
