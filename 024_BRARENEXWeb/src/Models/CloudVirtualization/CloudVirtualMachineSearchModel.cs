/*
 * Carries the filter and paging values for a virtual machine search. The filters cover a name with
 * an exact-match switch, owner, server, status, organization, provider and platform. Other flags
 * and a list type choose how the results are grouped and displayed.
 */
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.CloudVirtualization
{
    public class CloudVirtualMachineSearchModel : PaginationModel
    {
        public string DisplayName { get; set; }
        public int ServerId { get; set; }
        public int OwnerId { get; set; }
        public bool OwnerFree { get; set; }
        public string Flag { get; set; }
        public string OwnerName { get; set; }
        public string Status { get; set; }
        public bool ExactNameMatch { get; set; }
        public bool OwnerOnlyMachines { get; set; }
        public string ProviderName { get; set; }
        public int OrganizationId { get; set; }
        public string PlatForm { get; set; }
        public bool HasProviders { get; set; }
        public bool DisplayByProvider { get; set; }
        public int PageIndex { get; set; }
        public int ProviderId { get; set; }
        public BRARENEX.Web.Common.Enums.GridListType DisplayListType { get; set; }
    }
}
