/*
 * Describes a credit card type with its names, owner, gateway and company as a plain data object
 * derived from BusinessBaseObject. Each property passes its value straight through to a backing
 * field or auto-property. MapData returns true without reading the row, so callers populate the
 * object through the setters.
 */
using System;
using System.Data;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// Class that represents a Business Object.
    /// </summary>
    public class CreditCardTypes : BusinessBaseObject
    {
        #region variable Declarations
        private int _ownerId;
        private int _creditcardtypeId;
        private string _creditcardtypeSystemName;
        private string _creditcardtypeDisplayName;
        /// <summary>
        /// Both regular expressions are stored as plain strings. Nothing here compiles or tests
        /// them, so a malformed pattern is not caught in this class.
        /// </summary>
        private string _regularExpression;
        private string _regularExpression2;
        private string _Flag;
        private int _gatewayid ;
        private string _gatewayname ;
        private bool _isAvailable ;
        #endregion  
        #region variable Properties
        public int OwnerId { get => _ownerId; set => _ownerId = value; }
        public int CreditCardTypeId { get => _creditcardtypeId; set => _creditcardtypeId = value; }
        public string CreditCardTypeSystemName { get => _creditcardtypeSystemName; set => _creditcardtypeSystemName = value; }
        public string CreditCardTypeDisplayName { get => _creditcardtypeDisplayName; set => _creditcardtypeDisplayName = value; }
        public string RegularExpression { get => _regularExpression; set => _regularExpression = value; }
        public string RegularExpression2 { get => _regularExpression2; set => _regularExpression2 = value; }
        public string Flag { get => _Flag; set => _Flag = value; }
        public int GatewayId { get => _gatewayid; set => _gatewayid = value; }
        public string GatewayName { get => _gatewayname; set => _gatewayname = value; }
        public bool IsAvailable { get => _isAvailable; set => _isAvailable = value; }
        #endregion
        public int CompanyId { get; set; }
        /// <summary>
        /// CreditCardType is a separate int from CreditCardTypeId, so setting one does not change
        /// the other.
        /// </summary>
        public int CreditCardType { get; set; }
        public bool IsDeleted { get; set; }

        public override bool MapData(DataRow row)
        {
            return true;
        }
    }
}
