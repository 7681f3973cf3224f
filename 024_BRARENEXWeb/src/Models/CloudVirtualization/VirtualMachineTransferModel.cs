using System.Collections.Generic;
using System.Web.Mvc;

namespace BRARENEX.Web.Models.CloudVirtualization
{
    /// <summary>
    /// One side of a machine transfer (the machine moved or the one it becomes).
    /// </summary>
    public class VirtualMachineTransferModel
    {
        public string PlatForm { get; set; }
        public int ServiceTemplateId { get; set; }
        public int OsTemplateId { get; set; }
        public int PackageChannel { get; set; }
        public bool TransferDateDeferred { get; set; }
        public List<SelectListItem> TransferDateList { get; set; }
        public string FirewallConfiguration { get; set; }
        /// <summary>
        /// The Amazon OS templates the target can be made from (id and name).
        /// </summary>
        public Dictionary<int, string> AmazonOsTemplate { get; set; } = new Dictionary<int, string>();
    }

    /// <summary>
    /// What the transfer page offers: the regions and data centers and both sides of the transfer.
    /// </summary>
    public class CloudVmTransferParameters
    {
        public AmazonTransferParametersModel AmazonTransferParameters { get; set; }
        public VirtualMachineTransferModel SourceVirtualMachine { get; set; }
        public VirtualMachineTransferModel TargetVirtualMachine { get; set; }
    }

    /// <summary>
    /// The Amazon regions (with their data centers) a machine can be transferred to.
    /// </summary>
    public class AmazonTransferParametersModel
    {
        public List<CloudRegionModel> Regions { get; set; } = new List<CloudRegionModel>();
    }

    /// <summary>
    /// A cloud region and its data centers.
    /// </summary>
    public class CloudRegionModel
    {
        public int RegionId { get; set; }
        public string Name { get; set; }
        public List<CloudDatacenterModel> Datacenters { get; set; } = new List<CloudDatacenterModel>();
    }

    /// <summary>
    /// The snapshots widget of a machine's page.
    /// </summary>
    public class CloudSnapShotWidgetModel
    {
        public IEnumerable<CloudSnapShotDetailModel> SnapShots { get; set; }
        public int VirtualMachineId { get; set; }
        public string EditSnapShotUrl { get; set; }
    }

    /// <summary>
    /// An event of a machine's control widget (a snapshot taken from the quick links...).
    /// </summary>
    public class CloudControlEvent
    {
        public int EmbeddedId { get; set; }
        public BRARENEX.Web.Common.Enums.CloudVmActions EventType { get; set; }
        public string CreatedByUserName { get; set; }
        public int CreatedByUserId { get; set; }
        public CloudSnapShotDetailModel SnapShotDetail { get; set; }
    }

    /// <summary>
    /// The disk figures of a machine's widget (GB); HasData false where none were read.
    /// </summary>
    public class ControlVmWidgetModel
    {
        public double TotalNas { get; set; }
        public double DriveSpace { get; set; }
        public double AvailableSpace { get; set; }
        public double UsedSpace { get; set; }
        public double PercentageAvailable { get; set; }
        public bool HasData { get; set; }
    }

    /// <summary>
    /// What a machine's page lets the user do.
    /// </summary>
    public class VirtualMachineSetting
    {
        public bool CanAddSnapShot { get; set; }
        public bool CanApplyVmSettings { get; set; }
    }

    /// <summary>
    /// A machine's name, to check whether it is taken.
    /// </summary>
    public class VmServer
    {
        public string DisplayName { get; set; }
    }
}
