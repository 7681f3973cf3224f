using System.Collections.Generic;

namespace BRARENEX.Web.Models.Virtualization
{
    /// <summary>
    /// A file the panel hands to the browser to be saved (a machine's remote desktop file, say): its bytes.
    /// </summary>
    public class RdpModel
    {
        public byte[] Data { get; set; }
    }

    /// <summary>
    /// The settings of a panel's module, as its settings page shows them.
    /// </summary>
    public class PanelConfigurationModel
    {
        public int PanelId { get; set; }
        public int ModuleId { get; set; }
        public IList<PanelConfigurationDetailsModel> ConfigurationDetailsModels { get; set; }
    }

    /// <summary>
    /// One setting of a module: its item name, value and whether it is switched on.
    /// </summary>
    public class PanelConfigurationDetailsModel
    {
        public string ItemName { get; set; }
        public string ItemValue { get; set; }
        public bool IsEnable { get; set; }
    }

    /// <summary>
    /// How the machine list of a panel server shows its rows: the subscription colour and the provider and
    /// resource columns.
    /// </summary>
    public class ServerSettingsModel
    {
        public string SubscriptionColor { get; set; }
        public string ProvidersSetting { get; set; }
        public string ResourceSettings { get; set; }
    }

    /// <summary>
    /// A value a machine's quota can take on the add form, and whether it is the one offered first.
    /// </summary>
    public class QuotaSettingModel
    {
        public int QuotaValue { get; set; }
        public bool IsDefault { get; set; }
    }

    /// <summary>
    /// A group of hypervisor servers machines are made in: its provider server, what its members are and
    /// whether it is the one offered first.
    /// </summary>
    public class ServerGroupModel
    {
        public int GroupId { get; set; }
        public string GroupName { get; set; }
        public int ProviderId { get; set; }
        public int GroupMemberTypeId { get; set; }
        public bool IsDefault { get; set; }
    }

    /// <summary>
    /// A hypervisor server: its id, state (EntityStatus) and type (HCOSTypes).
    /// </summary>
    public class HypervisorServerModel
    {
        public int ServerId { get; set; }
        public int StatusId { get; set; }
        public int TypeId { get; set; }
    }
}
