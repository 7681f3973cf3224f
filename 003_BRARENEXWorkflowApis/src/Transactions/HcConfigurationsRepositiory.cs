using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.ClusterConfigurations;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The panel's settings: the stored groups (configurations) and their items one by one
    /// (hcconfigurations, a row per setting and user), and the host panel access entries.
    /// </summary>
    public interface IHcConfigurationsRepositiory
    {
        /// <summary>
        /// The rows whose properties (named as the keys, in any case) hold the values.
        /// </summary>
        IEnumerable<T> FindBy<T>(IDictionary<string, object> whereConditions) where T : class, new();

        /// <summary>
        /// Deletes the rows FindBy gives; true when there were any.
        /// </summary>
        bool DeleteWhere<T>(IDictionary<string, object> whereConditions) where T : class, new();

        /// <summary>
        /// Writes each item as the user's value of that setting.
        /// </summary>
        void UpdateSettings(int userId, int loggedInUserId, ConfigurationItemInputDto[] items);

        void UpdateGeneralConfigs(int userId, int loggedInUserId, ConfigurationItemInputDto[] items);

        /// <summary>
        /// Writes each item as the panel's value, shared by every user (user 0).
        /// </summary>
        void UpdateCommonConfigs(int loggedInUserId, ConfigurationItemInputDto[] items);

        /// <summary>
        /// Permits the addresses the host panel.
        /// </summary>
        void UpdateHostPanelAccessSettings(int addedBy, IList<string> ipAddresses);

        /// <summary>
        /// Takes back the permits of the addresses the list (the one left after a revert) no longer holds.
        /// </summary>
        void UpdateHostPanelAccessSettingsRevert(int addedBy, IList<string> ipAddresses);

        /// <summary>
        /// Removes the addresses' entries, every entry when none are named.
        /// </summary>
        void RevertHostPanelAccessSettings(int modifiedBy, IList<string> ipAddresses);

        /// <summary>
        /// The authentication type becomes the active one (the others are archived); true when it
        /// is stored.
        /// </summary>
        bool UpdateAuthenticationConfigurationSettings(string authType, int loggedInUserId, IList<ConfigurationItemInputDto> items);
    }

    public class HcConfigurationsRepositiory : IHcConfigurationsRepositiory
    {
        public const string PermitAccess = "Permit";

        private readonly UnitOfWorkScope _scope;

        /// <summary>
        /// The rows this repository read, one object for each row, so that what its callers change
        /// on the rows it handed out and what it changes itself is written once, together.
        /// </summary>
        private readonly Dictionary<Type, object> _rows = new Dictionary<Type, object>();

        public HcConfigurationsRepositiory(UnitOfWorkScope scope)
        {
            _scope = scope;
        }

        private List<T> Rows<T>() where T : class, new()
        {
            object rows;
            if (!_rows.TryGetValue(typeof(T), out rows))
            {
                rows = _scope.Repository<T>().GetAll().ToList();
                _rows[typeof(T)] = rows;
            }
            return (List<T>)rows;
        }

        public IEnumerable<T> FindBy<T>(IDictionary<string, object> whereConditions) where T : class, new()
        {
            var properties = whereConditions.Select(c => new
            {
                Property = typeof(T).GetProperties().First(p => string.Equals(p.Name, c.Key, StringComparison.OrdinalIgnoreCase)),
                Value = Convert.ToString(c.Value)
            }).ToList();
            return Rows<T>()
                .Where(row => properties.All(p => string.Equals(Convert.ToString(p.Property.GetValue(row)), p.Value, StringComparison.Ordinal)))
                .ToList();
        }

        public bool DeleteWhere<T>(IDictionary<string, object> whereConditions) where T : class, new()
        {
            var rows = FindBy<T>(whereConditions).ToList();
            rows.ForEach(_scope.Repository<T>().Delete);
            Rows<T>().RemoveAll(rows.Contains);
            return rows.Count > 0;
        }

        public void UpdateSettings(int userId, int loggedInUserId, ConfigurationItemInputDto[] items)
        {
            var settings = _scope.Repository<HcConfigurations>();
            foreach (var item in items)
            {
                var row = Rows<HcConfigurations>().FirstOrDefault(r => r.UserId == userId && r.SystemName == item.SystemName);
                if (row == null)
                {
                    Rows<HcConfigurations>().Add(settings.Insert(new HcConfigurations { UserId = userId, SystemName = item.SystemName, Value = item.Value }));
                }
                else
                {
                    row.Value = item.Value;
                    settings.Update(row);
                }
            }
        }

        public void UpdateGeneralConfigs(int userId, int loggedInUserId, ConfigurationItemInputDto[] items)
        {
            UpdateSettings(userId, loggedInUserId, items);
        }

        public void UpdateCommonConfigs(int loggedInUserId, ConfigurationItemInputDto[] items)
        {
            UpdateSettings(0, loggedInUserId, items);
        }

        public void UpdateHostPanelAccessSettings(int addedBy, IList<string> ipAddresses)
        {
            var entries = _scope.Repository<HostPanelAccess>();
            var held = entries.GetAll().Select(e => e.IpAddress).ToList();
            foreach (var ipAddress in (ipAddresses ?? new List<string>()).Where(ip => !held.Contains(ip)).Distinct())
            {
                entries.Insert(new HostPanelAccess { IpAddress = ipAddress, AccessType = PermitAccess, AddedBy = addedBy });
            }
        }

        public void UpdateHostPanelAccessSettingsRevert(int addedBy, IList<string> ipAddresses)
        {
            var entries = _scope.Repository<HostPanelAccess>();
            foreach (var entry in entries.GetAll().Where(e => ipAddresses == null || !ipAddresses.Contains(e.IpAddress)).ToList())
            {
                entries.Delete(entry);
            }
        }

        public void RevertHostPanelAccessSettings(int modifiedBy, IList<string> ipAddresses)
        {
            var entries = _scope.Repository<HostPanelAccess>();
            foreach (var entry in entries.GetAll().Where(e => ipAddresses == null || ipAddresses.Count == 0 || ipAddresses.Contains(e.IpAddress)).ToList())
            {
                entries.Delete(entry);
            }
        }

        public bool UpdateAuthenticationConfigurationSettings(string authType, int loggedInUserId, IList<ConfigurationItemInputDto> items)
        {
            var groups = _scope.Repository<configurations>();
            var types = Rows<configurations>().Where(g => g.section == AuthSettingTypes).ToList();
            foreach (var type in types)
            {
                type.isArchived = type.configName != authType;
                type.lastUpdatedByUserId = loggedInUserId;
                groups.Update(type);
            }
            return types.Any(t => t.configName == authType);
        }

        /// <summary>
        /// The section of the authentication types' groups (one group for each type).
        /// </summary>
        public const string AuthSettingTypes = "AuthSettings";
    }

    public static class ConfigurationsRepositoryExtensions
    {
        /// <summary>
        /// The authentication types (the groups of their section) matching the conditions; the
        /// active one is the one not archived.
        /// </summary>
        public static AuthSettingsDto Filter<T>(this Repository<configurations> repository, IDictionary<string, object> whereConditions) where T : AuthSettingDto
        {
            var name = whereConditions.ContainsKey("configName") ? Convert.ToString(whereConditions["configName"]) : null;
            return new AuthSettingsDto
            {
                AuthSettings = repository.Where(g => g.section == HcConfigurationsRepositiory.AuthSettingTypes && !g.isDeleted && (name == null || g.configName == name))
                    .OrderBy(g => g.configId)
                    .Select(g => new AuthSettingDto { AuthSettingId = g.configId, SystemName = g.configName, DisplayName = g.configName, IsActive = !g.isArchived, SettingValues = g.configValue })
                    .ToList(),
                IsSuccess = true
            };
        }
    }
}
