using System.Collections.Generic;
using BRARENEX.Web.Models.KeyValuePairVerification;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.CloudVirtualization
{
    /// <summary>
    /// The cloud machine to be made (or the source of a transfer): provider, region, data center, OS
    /// template and service template.
    /// </summary>
    public class CloudVirtualMachineProvisionModel
    {
        public string DisplayName { get; set; }
        public CloudDatacenterModel Datacenter { get; set; }
        public CloudVmProviderModel Provider { get; set; }
        public CloudVmOsTemplateModel OsTemplate { get; set; }
        public string Region { get; set; }
        public bool IsScale { get; set; }
        public CloudVmServiceTemplateModel VirtualMachineTemplate { get; set; }
        public KeyValuePairVerificationModel KeyValuePairModel { get; set; }
        public int VirtualMachineQuantityId { get; set; }
        public string OsVersion { get; set; }
    }

    /// <summary>
    /// A data center of a cloud region.
    /// </summary>
    public class CloudDatacenterModel
    {
        public int DatacenterId { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// A cloud provider (its role id and name).
    /// </summary>
    public class CloudVmProviderModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// The OS template a cloud machine is made from, with its platform (Windows or Linux).
    /// </summary>
    public class CloudVmOsTemplateModel
    {
        public int OsTemplateId { get; set; }
        public string DisplayName { get; set; }
        public string PlatForm { get; set; }
    }

    /// <summary>
    /// The service (resource) template sizing a cloud machine.
    /// </summary>
    public class CloudVmServiceTemplateModel
    {
        public int ServiceId { get; set; }
    }

    /// <summary>
    /// The machine the back end made: its id, EC2 instance, administrator password and address.
    /// </summary>
    public class CloudVmProvisionResultModel : CloudVmAddUpdateResultModel
    {
        public string DisplayName { get; set; }
        public string CloudId { get; set; }
        public string VmPassword { get; set; }
        public string AdminPassword => VmPassword;
        public CloudVmServiceModel ServiceModel { get; set; }
        public string SessionId => CloudId;
    }

    /// <summary>
    /// The network side of a made machine.
    /// </summary>
    public class CloudVmServiceModel
    {
        public string Ipv4 { get; set; }
    }

    /// <summary>
    /// A cloud machine's state in its cloud now (the back end's Status): settled states are complete.
    /// </summary>
    public class CloudVmStateInformationModel : StatusModel
    {
        public string Status { get; set; }
        public string StateLonDescription => Status;
        public int CompletionPercentage => Status == "RUNNING" || Status == "STOPPED" || Status == "TERMINATED" ? 100 : 0;
        public int ArtifactId { get; set; }
    }

    /// <summary>
    /// A machine with its state, for its detail page (VmId 0: no such machine).
    /// </summary>
    public class CloudVirtualMachineCompleteInformationModel
    {
        public int VmId { get; set; }
        public CloudVirtualMachineModel VirtualMachine { get; set; }
        public CloudVmPerformedActionModel CurrentPerformedActionModel { get; set; } = new CloudVmPerformedActionModel();
    }

    /// <summary>
    /// The state a machine's last action left it in.
    /// </summary>
    public class CloudVmPerformedActionModel
    {
        public string StateId { get; set; }
    }

    /// <summary>
    /// Finds the cloud machines of a user (or of a server), one page.
    /// </summary>
    public class CloudVmMachineFilteredSearchModel : PaginationModel
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public int ServerId { get; set; }
        public int PageIndex { get; set; }
    }

    /// <summary>
    /// Finds cloud machines by a text, one page.
    /// </summary>
    public class CloudControlVmProcessModel : PaginationModel
    {
        public int PageIndex { get; set; }
        public string SearchText { get; set; }
    }

    /// <summary>
    /// A page of cloud machines for a grid.
    /// </summary>
    public class CloudVmPagedModel : PaginationModel, IGridSource
    {
        public CloudVmPagedModel(IList<CloudVirtualMachineModel> machines, int pageIndex, int pageSize, int totalRecordCount)
        {
            Entities = new List<CloudVmEntityModel>();
            foreach (var vm in machines ?? new List<CloudVirtualMachineModel>())
            {
                Entities.Add(new CloudVmEntityModel
                {
                    VirtualMachineId = vm.VirtualMachineId,
                    DisplayName = vm.DisplayName,
                    VmStatus = vm.VmStatus,
                    Region = vm.Region,
                    IpAddress = vm.IpAddress,
                    OsTemplate = new CloudVmOsTemplateModel { OsTemplateId = vm.OsTemplateId, DisplayName = vm.OsTemplate, PlatForm = vm.IsWindows ? "Windows" : "Linux" },
                    Provider = new CloudVmProviderModel { Name = vm.ProviderName }
                });
            }
            PageIndex = pageIndex;
            PageSize = pageSize;
            TotalRecordCount = totalRecordCount;
        }

        public IList<CloudVmEntityModel> Entities { get; set; }
        public int PageIndex { get; set; }
        public int TotalRecordCount { get; set; }

        public IEnumerable<GridColumns> Columns => new[]
        {
            new GridColumns { ColName = "VirtualMachineId", DisplayName = "Id" },
            new GridColumns { ColName = "DisplayName", DisplayName = "Name" },
            new GridColumns { ColName = "VmStatus", DisplayName = "Status" },
            new GridColumns { ColName = "OsTemplate.DisplayName", DisplayName = "OS template" },
            new GridColumns { ColName = "Region", DisplayName = "Region" }
        };

        public System.Collections.IEnumerable GridEntities => Entities;
    }

    /// <summary>
    /// A cloud machine as a row of a grid.
    /// </summary>
    public class CloudVmEntityModel
    {
        public int VirtualMachineId { get; set; }
        public string DisplayName { get; set; }
        public string Name => DisplayName;
        public string VmStatus { get; set; }
        public string Region { get; set; }
        public string IpAddress { get; set; }
        public CloudVmOsTemplateModel OsTemplate { get; set; }
        public CloudVmProviderModel Provider { get; set; }
    }
}
