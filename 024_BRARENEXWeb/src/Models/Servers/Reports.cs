using System;
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Servers
{
    /// <summary>
    /// Holds memory figures for one server as plain values; nothing here computes or checks them,
    /// so consistency between related fields depends on whoever fills the model.
    /// </summary>
    public class RamSummaryModel : StatusModel
    {
        /// <summary>
        /// Gets or sets the RAM usage.
        /// </summary>
        /// <value>
        /// RAM usage.
        /// </value>
        public int RamUsage { get; set; }

        /// <summary>
        /// Unassigned int fields stay zero, so a view cannot tell a real zero from a value never
        /// set.
        /// </summary>
        public int PhysicalTotal { get; set; }

        /// <summary>
        /// Gets or sets the total memory.
        /// </summary>
        /// <value>
        /// The total memory.
        /// </value>
        public int TotalMemory { get; set; }

        /// <summary>
        /// Gets or sets the clock speed.
        /// </summary>
        /// <value>
        /// The clock speed.
        /// </value>
        public string Speed { get; set; }

        /// <summary>
        /// Gets or sets the type of the ram.
        /// </summary>
        /// <value>
        /// The type of the ram.
        /// </value>
        public string RamType { get; set; }

        /// <summary>
        /// The physical figures are kept separately, so nothing keeps available plus used equal to
        /// the total.
        /// </summary>
        public int PhysicalAvailable { get; set; }

        public int PhysicalUsed { get; set; }

        public int SystemCache { get; set; }

        public int KernelTotal { get; set; }

        public int KernelPaged { get; set; }

        public int KernelNonPaged { get; set; }

        /// <summary>
        /// The commit figures are independent ints, and the model does not enforce any ordering
        /// among total, limit and peak.
        /// </summary>
        public int CommitTotal { get; set; }

        public int CommitLimit { get; set; }

        public int CommitPeak { get; set; }

        public int PageSize { get; set; }

        public int HandlesCount { get; set; }

        public int ProcessCount { get; set; }

        public int ThreadCount { get; set; }

        /// <summary>
        /// Total, used and free virtual memory are set separately and are not kept in step with
        /// each other.
        /// </summary>
        public int TotalVirtualMemory { get; set; }
        public int UsedVirtualMemory { get; set; }
        public int FreeVirtualMemory { get; set; }
        /// <summary>
        /// Whole-number percentage; any rounding happens before the value is assigned.
        /// </summary>
        public int PercentVirtualMemoryUsed { get; set; }
    }

    /// <summary>
    /// Describes one running process, for display only.
    /// </summary>
    public class ProcessModel
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string ProcessName { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the thread count.
        /// </summary>
        /// <value>
        /// The thread count.
        /// </value>
        public uint ThreadCount { get; set; }

        /// <summary>
        /// Gets or sets the handle count.
        /// </summary>
        /// <value>
        /// The handle count.
        /// </value>
        public uint HandleCount { get; set; }

        /// <summary>
        /// Gets or sets the kernel mode time.
        /// </summary>
        /// <value>
        /// The kernel mode time.
        /// </value>
        public DateTime KernelModeTime { get; set; }

        /// <summary>
        /// Gets or sets the user mode time.
        /// </summary>
        /// <value>
        /// The user mode time.
        /// </value>
        public DateTime UserModeTime { get; set; }

        /// <summary>
        /// Gets or sets the size of the working set.
        /// </summary>
        /// <value>
        /// The size of the working set.
        /// </value>
        public string WorkingSetSize { get; set; }

        /// <summary>
        /// The property name is spelled as it stands; renaming it changes the model binding and
        /// view references.
        /// </summary>
        public DateTime ActivedSince { get; set; }

        /// <summary>
        /// Unlike the integer memory percentages, this is a double, so views decide how to format
        /// it.
        /// </summary>
        public double CpuUsagePercentage { get; set; }
    }

    /// <summary>
    /// Size, free, used and the percentage are independent doubles, so the model never checks that
    /// they agree.
    /// </summary>
    public class DiskModel
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the file system.
        /// </summary>
        /// <value>
        /// The file system.
        /// </value>
        public string FileSystem { get; set; }

        /// <summary>
        /// Gets or sets the size.
        /// </summary>
        /// <value>
        /// The size.
        /// </value>
        public double Size { get; set; }

        /// <summary>
        /// Gets or sets the free.
        /// </summary>
        /// <value>
        /// The free.
        /// </value>
        public double Free { get; set; }

        /// <summary>
        /// Gets or sets the used.
        /// </summary>
        /// <value>
        /// The used.
        /// </value>
        public double Used { get; set; }

        /// <summary>
        /// Gets or sets the used percentage.
        /// </summary>
        /// <value>
        /// The used percentage.
        /// </value>
        public double UsedPercentage { get; set; }
    }

    /// <summary>
    /// TotalRecords is set apart from Disk and may differ from the list count.
    /// </summary>
    public class DiskListModel
    {
        /// <summary>
        /// Null until assigned, so views must handle a missing list.
        /// </summary>
        public IList<DiskModel> Disk { get; set; }

        /// <summary>
        /// Gets or sets the total records.
        /// </summary>
        /// <value>
        /// The total records.
        /// </value>
        public int TotalRecords { get; set; }
    }
}
