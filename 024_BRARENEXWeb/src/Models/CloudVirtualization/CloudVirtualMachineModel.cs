/*
 * Carries one virtual machine's data between the add form and the listing views. The name, admin
 * account and password fields are checked by localized validation attributes. The other settable
 * values describe the machine's size, placement, owner, provider and status. Read-only properties
 * turn those values into display text: a provider label, a one-line size summary, and HTML
 * fragments whose styling class follows the status. Each derived property reads the stored values
 * at every call, so it reflects whatever was last assigned.
 */
using BRARENEX.Common;
using BRARENEX.Common.Constants;
using BRARENEX.Web.Attributes.Validation;
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Shared;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;

namespace BRARENEX.Web.Models.CloudVirtualization
{
    public class CloudVirtualMachineModel : TemplateModel
    {
        private CaptionDelegate Caption { get; set; }

        public int VirtualMachineId { get; set; }
        public int OwnerId { get; set; }

        [LocalizedRequired("add-vm", "JS1")]
        public string DisplayName { get; set; }

        [LocalizedRequired("add-vm", "JS2")]
        public string OsAdminName { get; set; }

        [LocalizedRequired("add-vm", "JS8")]
        [UIHint("Password")]
        public string OsAdminPassword { get; set; }

        [UIHint("Password")]
        [LocalizedRequired("add-vm", "JS9")]
        [EqualTo("OsAdminPassword", "add-vm", "JS9")]
        public string ConfirmPassword { get; set; }

        public string OsTemplate { get; set; }
        public bool IsWindwos { get; set; }
        public string IaasBundleName { get; set; }
        public int RamSize { get; set; }
        public int HardDriveSize { get; set; }
        public int CpuCores { get; set; }
        public int CResourceId { get; set; }
        public int ServerId { get; set; }
        public string VirtualMachineGuid { get; set; }
        public int NumberOfSnapshots { get; set; }
        public string VmStatus { get; set; }
        public string OwnerName { get; set; }
        public int OsTemplateId { get; set; }
        public string Description { get; set; }
        public int OrganizationId { get; set; }
        public string SubscriptionId { get; set; }
        public string ProviderName { get; set; }
        public string ServerName { get; set; }
        public string Platform { get; set; }
        public bool IsWindows { get; set; }
        public string PlatformName { get; set; }

        public string Region { get; set; }
        public string IpAddress { get; set; }
        public SelectList AzureRegions { get; set; }

        /// <summary>
        /// Returns a display label for the stored provider code, leaving unknown codes unchanged.
        /// </summary>
        public string DisplayProviders
        {
            get
            {
                // The comparison is exact string equality, so only the three known constants are
                // mapped. Any other value, including null or a code in a different letter case,
                // falls through and is returned unchanged.
                if (ProviderName == CloudVirtualizationConstants.Azure)
                {
                    return CloudVirtualizationConstants.MicrosoftAzure;
                }
                else if (ProviderName == CloudVirtualizationConstants.Cloudstack)
                {
                    return CloudVirtualizationConstants.CloudStack;
                }
                else if (ProviderName == CloudVirtualizationConstants.VMWare)
                {
                    return CloudVirtualizationConstants.VmWare;
                }
                return ProviderName;
            }
        }

        public string Size
        {
            get
            {
                // CpuCores is printed as is, while RamSize and HardDriveSize both go through the
                // same formatting call. For example, 2 cores gives text that starts with "2 CPU ",
                // then the formatted RAM and " RAM ", then the formatted disk and " HDD".
                var size = CpuCores + " CPU " + HCVU.FormatBytesToCapacityStringForVM(RamSize) + " RAM " + HCVU.FormatBytesToCapacityStringForVM(HardDriveSize) + " HDD";
                return size;
            }
        }


        public string VmStatusBadgeWithActions
        {
            get
            {
                // VmStatus is concatenated without HTML encoding, so the markup depends on its value
                // holding no tags.
                var badgeColor = @"<td class ='azure-vm-state azure-vm-state-stoped highlight text-centered ' >" + VmStatus + "</td>";
                // The stopped styling is the default for any status other than Online or
                // Suspended. A null status keeps that styling and leaves the cell text empty,
                // because concatenating null adds nothing.
                if (VmStatus == VirtualMachineStatuses.Online)
                {
                    badgeColor = @"<td class ='azure-vm-state azure-vm-state-live highlight text-centered'  >" + VmStatus + "</ td >";

                }
                else if (VmStatus == VirtualMachineStatuses.Suspended)
                {
                    badgeColor = @"<td class ='azure-vm-state azure-vm-state-suspended highlight text-centered' >" + VmStatus + "</td >";

                }
                return badgeColor;
            }
        }

        public string VmStatusBadgeWithActionsAzure
        {
            get
            {
                // Makes the same three-way status choice as VmStatusBadgeWithActions, but the
                // classes leave out text-centered.
                var badgeColor = @"<td class ='azure-vm-state azure-vm-state-stoped highlight'  >" + VmStatus + "</ >";
                if (VmStatus == VirtualMachineStatuses.Online)
                {
                    badgeColor = @"<td class ='azure-vm-state azure-vm-state-live highlight '  >" + VmStatus + "</ >";

                }
                else if (VmStatus == VirtualMachineStatuses.Suspended)
                {
                    badgeColor = @"<td class ='azure-vm-state azure-vm-state-suspended highlight ' >" + VmStatus + "</  >";

                }
                return badgeColor;
            }
        }

        public string VmStatusBadge
        {
            get
            {
                // Builds a div badge rather than a table cell, with the same choice: Online and
                // Suspended get their own classes, and every other value, null included, gets the
                // stopped class.
                var badgeColor = @"<div class ='status-badge status-badge-stoped vm-hover-info' >" + VmStatus + "</div >";
                if (VmStatus == VirtualMachineStatuses.Online)
                {
                    badgeColor = @"<div class ='status-badge status-badge-live vm-hover-info'>" + VmStatus + "</div >";

                }
                else if (VmStatus == VirtualMachineStatuses.Suspended)
                {
                    badgeColor = @"<div class ='status-badge status-badge-suspended vm-hover-info'>" + VmStatus + "</div >";
                }
                return badgeColor;
            }
        }
    }
}
