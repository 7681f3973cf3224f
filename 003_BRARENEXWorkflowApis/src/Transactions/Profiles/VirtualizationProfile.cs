/*
 * Maps the virtualization agent's answers and the stored virtualization rows onto the workflow's
 * DTOs. Most maps copy members by matching names; the rest rename agent fields, such as
 * VirtualMachineGuid to ID or IsSucceed to IsSuccess, and turn disk sizes into text. No map here
 * fills a virtual machine's State, so whoever uses these maps sets it separately.
 */
using BRARENEX.Common.Provisioning.Dtos;
using AutoMapper;
using BRARENEX.Common.Provisioning.Dtos.IO;
using BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO;
using BRARENEX.Common.Provisioning.Dtos.VirtualizationServer;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.IO;
using BRARENEX.Workflow.Apis.Models.IO.VirtualizationIO;
using BRARENEX.Workflow.Apis.Models.SnapShot;
using BRARENEX.Workflow.Apis.Models.Virtualization;
using BRARENEX.Workflow.Apis.Models.VirtualizationServer;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    /// <summary>
    /// AutoMapper profile for virtualization maps: the virtualization agent's answers, the virtual
    /// machines' rows and their addresses and snapshots.
    /// </summary>
    public class VirtualizationProfile : Profile
    {
        public VirtualizationProfile()
        {
            // This map runs from the workflow DTO to the agent's type, the opposite way to those
            // below.
            CreateMap<VirtualizationServerDto, VirtualizationServerPDto>();
            CreateMap<VirtualSwitch, VirtualSwitchDto>();
            CreateMap<VirtualSwitchListPDto, VirtualSwitchListDto>();
            CreateMap<DataStore, DataStoreDto>();
            CreateMap<DataStoreListPDto, DataStoreListDto>();
            CreateMap<FileFolderPDto, FileFolderDto>();
            CreateMap<VpsBandwidthUsageRecordPDto, VpsBandwidthUsageRecordDto>();
            // the Hyper-V helper's disk details (a copy it marks Dynamic or Fixed) and an agent's status
            CreateMap<VHDDetails, VHDDetails>();
            // StatusCode is not in the agent's status, so it keeps the DTO's default.
            CreateMap<StatusPDto, Models.Shared.StatusDto>().ForMember(d => d.IsSuccess, o => o.MapFrom(s => s.IsSucceed)).ForMember(d => d.Message, o => o.MapFrom(s => s.StatusMessage)).ForMember(d => d.StatusCode, o => o.Ignore());
            // Both sizes are sent as the text of their ToString call.
            CreateMap<VHDDetails, VHDDetailsDto>().ForMember(d => d.VHDPath, o => o.MapFrom(s => s.Path))
                .ForMember(d => d.MaxInternalSize, o => o.MapFrom(s => s.MaxInternalSize.ToString()))
                .ForMember(d => d.FileSize, o => o.MapFrom(s => s.FileSize.ToString()));
            // The settings view takes the agent's machine GUID as ID and its disk path and size as
            // the VHD fields.
            CreateMap<VirtualMachinePDto, VirtualMachineSettingsDto>().ForMember(d => d.ID, o => o.MapFrom(s => s.VirtualMachineGuid))
                .ForMember(d => d.VHDPath, o => o.MapFrom(s => s.VirtualHardDrivePath))
                .ForMember(d => d.VHDSize, o => o.MapFrom(s => s.HardDriveSize))
                .ForMember(d => d.State, o => o.Ignore());
            // Here only Name is renamed, to DisplayName.
            CreateMap<VirtualMachinePDto, VirtualMachineDto>().ForMember(d => d.DisplayName, o => o.MapFrom(s => s.Name))
                .ForMember(d => d.State, o => o.Ignore());
            // A stored machine row fills the same DTO, but only through matching names, with no
            // renamed members.
            CreateMap<VirtualMachine, VirtualMachineDto>().ForMember(d => d.State, o => o.Ignore());
            CreateMap<IpAddress, IpAddressDto>();
            CreateMap<SnapShots, SnapShotDetailDto>();
        }
    }
}
