/*
 * Holds the display, grouping and validation details of one configuration item together with its
 * current Value. When ConfigurationItemsDto.Items builds it, only DisplayName (set to the
 * SystemName) and Value are filled, so the ints stay zero and the other strings stay null.
 */
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.Shared
{
    public class ConfigurationItemMetaDataDto
    {
        //Properties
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
        /// <summary>
        /// When built from saved input, this holds the submitted value for the item.
        /// </summary>
        public string Value { get; set; }
        public bool IsSuperior { get; set; }
        public string CssClasses { get; set; }
        public string DependentClasses { get; set; }
    }
}
