/*
 * Holds one resource component record as plain settable properties on a BusinessBaseObject: ids
 * linking it to a composite resource, a resource and a component property, its name and value,
 * creation and update audit fields, two mobile display flags and two filter lists.
 */
using System.Collections.Generic;
using System;
using System.Data;
using System.Data.SqlClient;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    public class CResourceResourceComponent : BusinessBaseObject
    {
        public int CompositeResourceId {get;set;}
        public string ComponentName {get;set;}
        public string Value {get;set;}
        public int ResourceId {get;set;}
        public int ComponentPropId {get;set;}
        /// <summary>
        /// Each filter is a string key and string value, and the list stays null until a caller
        /// assigns one.
        /// </summary>
        public IList<KeyValuePair<string, string>> AndFilters { get; set; }
        /// <summary>
        /// Nullable, so a missing creator is held as null, while CreatedDate defaults to
        /// DateTime.MinValue.
        /// </summary>
        public int? CreatedBy { get; set; }
        public DateTime CreatedDate { get; set; }
        public bool HidePropertyNameValueFromNativeMobileUI { get; set; }
        public bool HidePropertyValueFromNativeMobileUI { get; set; }
        public int ID { get; set; }
        public IList<KeyValuePair<string, string>> OrFilters { get; set; }
        public int ParentID { get; set; }
        public string Property { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime UpdatedDate { get; set; }

        public override bool MapData(DataRow row)
        {
            return true;
        }
    }
}
