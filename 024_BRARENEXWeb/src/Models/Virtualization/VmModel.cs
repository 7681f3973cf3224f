/*
 * VmModel extends UpdateVmModel with what a virtual machine needs to be shown or added: owner and
 * OS admin details, host and network identifiers, IP lists, snapshot count, provider and quota
 * resources. Validation attributes take their messages from localizer keys under "add-vm". The
 * computed properties read state set elsewhere. VmStatus and ActionType drive the two badge
 * properties, which turn them into styled markup through HtmlHelper.GetBadgeStyle plus localized
 * text. DisplayVmName and DisplayProviders give fallback or joined text for lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Common;
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json;

namespace BRARENEX.Web.Models.Virtualization
{
    public class VmModel : UpdateVmModel
    {
        #region Properties

        public string OwnerName { get; set; }
        public string UserName { get; set; }

        [LocalizedRequired("add-vm", "JS1")]
        public string DisplayName { get; set; }

        public string OsTemplate { get; set; }

        [LocalizedRequired("add-vm", "JS2")]
        public string OsAdminName { get; set; }

        /// <summary>
        /// Rendered through the password UI hint, and required with the message keyed "JS8".
        /// </summary>
        [UIHint("Password")]
        [LocalizedRequired("add-vm", "JS8")]
        public string OsAdminPassword { get; set; }
        
        /// <summary>
        /// Must be present and, through EqualTo, match OsAdminPassword. Both checks report under
        /// the same "JS9" key.
        /// </summary>
        [UIHint("Password")]
        [LocalizedRequired("add-vm", "JS9")]
        [EqualTo("OsAdminPassword", "add-vm", "JS9")]
        public string ConfirmPassword { get; set; }

        /// <summary>
        /// Property initializers make a new model on-premises by default.
        /// </summary>
        public bool OnPremises { get; set; } = true;
        public string Platform { get; set; }
        public int ServerId { get; set; }
        public int ServerRoleId { get; set; }
        public string VirtualMachineGuid { get; set; }
        public string ExternalSwitchId { get; set; }
        public string InternalSwithcId { get; set; }
        public string VirtualizationServerName { get; set; }
        public string VmStatus { get; set; }

        /// <summary>
        /// Empty when VmStatus is null or empty. Otherwise VmStatus is converted with ToEnum to a
        /// VirtualMachineStateModel. VirtualMachineStateHelper maps that state to a badge type,
        /// which GetBadgeStyle turns into markup.
        /// </summary>
        public string VmStatusBadge {
            get
            {
                if (string.IsNullOrEmpty(VmStatus))
                    return "";
                else
                    return HtmlHelper.GetBadgeStyle(VirtualMachineStateHelper.BadgeType(VmStatus.ToEnum<VirtualMachineStateModel>()));
            }
        }

        /// <summary>
        /// Empty unless both VmStatus and ActionType are set, though only ActionType shapes the
        /// result. Snapshot listing, the save/restart/shutdown group and the power-cycle restarts
        /// are checked in that order. Each gives a warning badge. Every other action falls through
        /// to the switch.
        /// </summary>
        public string VmStatusBadgeWithActions
        {
            get
            {
                if (string.IsNullOrEmpty(VmStatus) || string.IsNullOrEmpty(ActionType))
                    return "";
                else if (ActionType.ToEnum<ModelAction>() == ModelAction.ListSnapshots)
                {
                    // Concatenating "" puts the message directly after the badge markup, with no
                    // space. The final branch separates them with a space.
                    return HtmlHelper.GetBadgeStyle((int)BadgeTypes.Warning) + "" + Localizer.ListingSnapshotsActionMessage.Get();
                }
                else if (new List<ModelAction>() { ModelAction.Save, ModelAction.Restart, ModelAction.Shutdown }.Contains(ActionType.ToEnum<ModelAction>()))
                {
                    // The display name in Action is supplied as the format argument of the
                    // localized in-progress message.
                    return HtmlHelper.GetBadgeStyle((int)BadgeTypes.Warning) + "" + String.Format(Localizer.VmActionUnderProcessMessage.Get(), Action);
                }
                else if (new List<ModelAction>() { ModelAction.RestartPowerDown,ModelAction.RestartPowerOn }.Contains(ActionType.ToEnum<ModelAction>()))
                {
                    return HtmlHelper.GetBadgeStyle((int)BadgeTypes.Warning) + "" + Localizer.VmRestartUnderProcessMessage.Get();
                }
                else  
                {
                    // Starts as Custom, so an action the switch doesn't list keeps the custom
                    // badge.
                    int status = (int)BadgeTypes.Custom;
                    switch (ActionType.ToEnum<ModelAction>())
                    {
                        case ModelAction.Start:
                        case ModelAction.StartToEditDisk:
                            {
                                status = (int)BadgeTypes.Success;
                                break;
                            }
                        case ModelAction.Stop:
                            {
                                status = (int)BadgeTypes.Danger;
                                break;
                            }
                        case ModelAction.PowerDown:
                        case ModelAction.PowerOn:
                        // ReStart is a separate member from Restart. Restart is caught by the
                        // earlier warning branch and never reaches this switch.
                        case ModelAction.ReStart:
                        case ModelAction.ResetToLastSnapshot:
                            {
                                status = (int)BadgeTypes.Info;
                                break;
                            }
                        case ModelAction.TakeSnapshot:
                            {
                                status = (int)BadgeTypes.Success;
                                break;
                            }
                        case ModelAction.RemoveSnapshot:
                            {
                                status = (int)BadgeTypes.Danger;
                                break;
                            }
                        default:
                            {
                                status = (int)BadgeTypes.Custom;
                                break;
                            }

                    }
            
                    // The badge and the action's localized resource text are joined with a space.
                    // For example, ActionType "Stop" gives the Danger badge followed by the
                    // resource text for Stop.
                    return string.Format("{0} {1}", HtmlHelper.GetBadgeStyle(status), Localizer.ResourceForAction(ActionType.ToEnum<ModelAction>()).Get());

                }
            }
        }

        /// <summary>
        /// Falls back to ResourceComponentName when DisplayName is null or empty. For example,
        /// DisplayName "" and ResourceComponentName "web01" yield "web01".
        /// </summary>
        public string DisplayVmName
        {
            get
            {
                return string.IsNullOrEmpty(this.DisplayName) ? this.ResourceComponentName : this.DisplayName;
            }
        }

        public string Status { get; set; }
        public int NumberOfSnapshots { get; set; }

        public IList<IpAddressModel> PublicIpAddresses { get; set; }
        public IList<IpAddressModel> PrivateIpAddresses { get; set; }

        public VirtualMachineStateModel State { get; set; }

        public string ProviderName { get; set; }

        public string KeyPairName { get; set; }
        public string PemFilePath { get; set; }

        /// <summary>
        /// Both flags default to true through initializers.
        /// </summary>
        public bool IsIaasMachine { get; set; } = true;
        public bool IsWindows { get; set; } = true;
        public string PlatformName { get; set; }

        public string ErrorReason { get; set; }

        /// <summary>
        /// The operation running on the machine (a <see cref="ModelAction"/> name) and its display
        /// name; empty when the machine is idle.
        /// </summary>
        public string ActionType { get; set; }
        public string Action { get; set; }

        /// <summary>
        /// Name of the resource the machine was created from.
        /// </summary>
        public string ResourceComponentName { get; set; }

        public List<MultiSelectModel> Providers { get; set; }
        /// <summary>
        /// A null Providers list gives "", and an empty list also joins to "". Names are joined
        /// with a comma and no space, so providers named A and B give "A,B".
        /// </summary>
        public string DisplayProviders {
            get
            {
                if (this.Providers == null)
                    return "";
                return string.Join(",", this.Providers.ConvertAll(x => x.Name));
            }
        }

        public string Thumbnail { get; set; }

        public int ProviderId { get; set; }

        public int ResourceComponentPropId { get; set; }

        /// <summary>
        /// When ServerName is null it is left out of Json.NET output entirely rather than written
        /// as null, unlike the other properties.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ServerName { get; set; }

        /// <summary>
        /// Both IP assignment flags, and OnlyUpdateDatabase below, default to true unless the
        /// caller sets them otherwise.
        /// </summary>
        public bool IsAssignPublicIPAddress { get; set; } = true;
        public bool IsAssignPrivateIPAddress { get; set; } = true;
        public bool OnlyUpdateDatabase { get; set; } = true;

        /// <summary>
        /// The machine's resources on the add form, each the quota setting's default: the server group and
        /// quota setting it is made in, processors and cores, memory (MB) and disk (GB), speed, ports and IOPS.
        /// </summary>
        public int VirtualizationHostGroupId { get; set; }
        public int VmQuotaSettingId { get; set; }
        public int NoOfProcessors { get; set; }
        public int NoOfCores { get; set; }
        public int AdditionalRam { get; set; }
        public int MaximumRamSize { get; set; }
        public int WindowTypeId { get; set; }
        public int CurrentDiskSizeOnDb { get; set; }
        public int AdditionalStorage { get; set; }
        public int InternetSpeed { get; set; }
        public int Port { get; set; }
        public int Iops { get; set; }

        /// <summary>
        /// Whether the machine's row is shown (Enabled) or hidden.
        /// </summary>
        public BRARENEX.Web.Common.Enums.EntityStatus EntityStatus { get; set; } = BRARENEX.Web.Common.Enums.EntityStatus.Enabled;
        #endregion
    }
}
