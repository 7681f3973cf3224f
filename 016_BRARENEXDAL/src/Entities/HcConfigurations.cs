/*
 * Holds one configuration setting row as settable properties on a BusinessBaseObject: a setting
 * name within a section, the user it belongs to, its value and platform, a server role flag,
 * control values and item metadata.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.SqlClient;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    public class HcConfigurations:BusinessBaseObject
    {
        public HcConfigurations()
        {
            
        }

        /// <summary>
        /// The key of the row (one setting, SystemName, of one user).
        /// </summary>
        [Key]
        public int HcConfigurationId { get; set; }

        public string SystemName { get; set; }
        public string SectionName { get; set; }
        public int UserId { get; set; }
        public string Value { get; set; }
        public string Platform { get; set; }
        public bool ServerRoleConfigured { get; set; }
        /// <summary>
        /// Starts null, since the empty constructor creates no list.
        /// </summary>
        public IList<ControlValue> ControlValues { get; set; }

        public override bool MapData(DataRow row)
        {
            return true;
        }
        
        private IList<ControlValue> GetControlValues(string value)
        {
            return null;
        }

        /// <summary>
        /// Not set by the constructor, so it is null until assigned.
        /// </summary>
        public ConfigurationItemsMetaData ItemMetaData { get; set; }
    }

}
