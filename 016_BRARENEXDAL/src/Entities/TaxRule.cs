/*
 * Holds one tax rule: a name and decimal rate tied to an owner, an optional country and state, and
 * the ids of who added, modified or deleted it. The class attribute names Country and State as its
 * dependent entities. Only the five nullable id properties call PropertyHasChanged when set; the
 * rest are plain auto-properties.
 */
using System.Data;
using BRARENEX.DAL.Core.CoreObjects;
using BRARENEX.DAL.Core.Base;
using HCConstant = BRARENEX.Common.Constants;
using BRARENEX.Common;
using BRARENEX.DAL;

namespace BRARENEX.DAL.Entities
{
   [ObjectCacheConstraint(DependentEntityName1 = Constants.Country, DependentEntityName2 = Constants.State)]
   public class TaxRule: BusinessBaseObject
   {
        /// <summary>
        /// Backing fields for the nullable properties whose setters call PropertyHasChanged.
        /// </summary>
        private int? _country;
        private int? _stateId;
        private int? _addedBy;
        private int? _modifiedBy;
        private int? _deletedBy;

        public int TaxRuleId { get; set; }
        public string TaxRuleName { get; set; }
        public decimal TaxRate { get; set; }
        public int? Country 
        {
            // The value is stored before PropertyHasChanged runs. The property name is passed as a
            // literal string, so renaming the property needs this string edited too.
            set { _country = value; PropertyHasChanged("Country"); }
            get { return _country; } 
        }
        public int? StateId 
        {
            set { _stateId = value; PropertyHasChanged("StateId"); }
            get { return _stateId; } 
        }
        /// <summary>
        /// Text names stored next to the numeric ids; setting them does not call
        /// PropertyHasChanged.
        /// </summary>
        public string State { get; set; }
        public string CountryName { get; set; }
        public int OwnerId { get; set; }
        public bool IsDisabled { get; set; }
        public int? AddedBy 
        {
            set { _addedBy = value; PropertyHasChanged("AddedBy"); }
            get { return _addedBy; } 
        }
        public int? ModifiedBy 
        {
            set { _modifiedBy = value; PropertyHasChanged("ModifiedBy"); }
            get { return _modifiedBy; } 
        }
        public int? DeletedBy 
        {
            set { _deletedBy = value; PropertyHasChanged("DeletedBy"); }
            get { return _deletedBy; } 
        }

        public override bool MapData(DataRow row)
        {
            return true;
        }

   }
}
