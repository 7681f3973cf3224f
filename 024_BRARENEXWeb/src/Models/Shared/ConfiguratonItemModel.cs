/*
 * Plain data holders with no behavior: ConfigurationItemsModel groups a list of items under a
 * Platform and a RoleType string, and each item pairs a SystemName with a list of selectable
 * values and one metadata object. The metadata holds what a form control needs to be built and
 * checked: its type, label, default, data source, display index, group, dependency id, regex
 * pattern and validator type.
 */
using System.Collections.Generic;

namespace BRARENEX.Web.Models.Shared
{
    public class ConfigurationItemsModel: TemplateModel
    {
        public IList<ConfigurationItemModel> ConfigurationItems { get; set; }
        public string Platform { get; set; }
        public string RoleType { get; set; }
    }

    public class ConfigurationItemModel : StatusModel
    {
        public string SystemName { get; set; }
        /// <summary>
        /// Starts as true, so an item whose flag is never set counts as configured.
        /// </summary>
        public bool ServerRoleConfigured { get; set; } = true;

        public IList<ControlValueModel> ControlValues { get; set; }

        public ConfigurationItemMetaDataModel ItemMetaData { get; set; }
    }

    public class ConfigurationItemMetaDataModel
    {
        public int ConfigurationItemId { get; set; }
        public string DisplayName { get; set; }
        public int ControlsTypeId { get; set; }
        public string ControlLabel { get; set; }
        public string DefaultValue { get; set; }
        public string DataSource { get; set; }
        public int DisplayIndex { get; set; }
        public int GroupId { get; set; }
        public int DependentId { get; set; }
        public string HelpText { get; set; }
        public string ControlTypeName { get; set; }
        public string RegexPattern { get; set; }
        public string ValidatorType { get; set; }
        public string Value { get; set; }
        public bool IsSuperior { get; set; }

        public string CssClasses { get; set; }
        public string DependentClasses { get; set; }
    }

    public class ControlValueModel
    {
        public string Value { get; set; }
        public bool IsEnabled { get; set; }
    }
}
