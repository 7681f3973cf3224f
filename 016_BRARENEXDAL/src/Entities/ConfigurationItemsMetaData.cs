/*
 * Holds one configuration item's display and validation settings as plain get/set properties;
 * nothing here checks, converts or links the values, so callers supply every field.
 */
using System;
using System.ComponentModel;

namespace BRARENEX.DAL.Entities
   
{
    public class ConfigurationItemsMetaData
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
        /// <summary>
        /// Nullable, so an unset value stays null rather than false, unlike the int fields, which
        /// default to 0.
        /// </summary>
        public Nullable<bool> IsSuperior { get; set; }
        public string CssClasses { get; set; }
        public string DependentClasses { get; set; }
    }
}
