/*
 * Carries a TriggerEntityId, an EntityName and a RoleId as properties of a BusinessBaseObject, and
 * each setter calls the inherited MarkModified only when the new value differs from the stored
 * one.
 */
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    #region TriggerEntities

    public class TriggerEntities : BusinessBaseObject
    {
        int roleId;
        string entityName;
        int triggerEntityId;


        #region Properties
    
        public int RoleId
        {
            get { return roleId; }
            set 
            {
                if (value != roleId)
                {
                    roleId = value;
                    MarkModified();
                }
            }
        }
    
    
        public string EntityName
        {
            get { return entityName; }
            // Text is compared by content with ordinal rules, so "Role" and "role" differ and mark
            // the object, while the same characters in a new string do not.
            set 
            {
                if (value != entityName)
                {
                    entityName = value;
                    MarkModified();
                }
            }
        }
    
    
        public int TriggerEntityId
        {
            get { return triggerEntityId; }
            set 
            {
                if (value != triggerEntityId)
                {
                    triggerEntityId = value;
                    MarkModified();
                }
            }
        }
    

    

        #endregion
        #region Methods
        /// <summary>
        /// Reports true and reads nothing from row, leaving all three properties as they were.
        /// </summary>
        public override bool MapData(System.Data.DataRow row) 
        {
            return true;
        }
        #endregion
    }

    #endregion
}
