/*
 * Holds one custom variable of a gateway as a plain data object. It has four get/set properties
 * over private fields, linked to a gateway by id, plus the MapData override that
 * BusinessBaseObject declares. No setter checks its value, so strings stay null and ids stay 0
 * until assigned.
 */
using System.Data;

using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
	public class GatewayCustomVariable : BusinessBaseObject
	{
        #region Private Fields

        private int _customVariableId;
        /// <summary>
        /// Links the variable to its gateway by id alone; nothing here checks that such a gateway
        /// exists.
        /// </summary>
        private int _gatewayId;
        private string _displayName;
        private string _fieldName;
        
        #endregion //End of Private Fields


        #region Getters & Setters

        public int CustomVariableId
        {
        	get { return _customVariableId; }
        	set { _customVariableId = value; }
        }

        public int GatewayId
        {
        	get { return _gatewayId; }
        	set { _gatewayId = value; }
        }

        public string DisplayName
        {
        	get { return _displayName; }
        	set { _displayName = value; }
        }

        public string FieldName
        {
        	get { return _fieldName; }
        	set { _fieldName = value; }
        }
        
        #endregion //End of Getters & Setters


        #region Public Methods

        public override bool MapData(DataRow row)
        {
        	return true;
        }

        #endregion //End of Public Methods

	}
}
