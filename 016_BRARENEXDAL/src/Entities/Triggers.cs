/*
 * Describes a trigger by name, with TriggerAt and Command strings, links to TriggerEntityId,
 * ServerRoleId and OrganizationId, an EntityName and the ids of who added and modified it. Every
 * setter follows one pattern: compare with the field, and only on a real change store the value
 * and call the inherited MarkModified. MapData takes a DataRow but returns true without reading
 * it.
 */
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    #region Triggers

    public class Triggers : BusinessBaseObject
    {
        int triggerId;
        string triggerName;
        string triggerAt;
        string command;
        int triggerEntityId;
        int serverRoleId;
        int organizationId;
        string entityName;
        /// <summary>
        /// AddedBy and ModifiedBy are plain int here, unlike nullable audit ids elsewhere in this
        /// namespace, so an unset value reads 0 and setting 0 on a new object is not a change.
        /// </summary>
        int addedBy;
        int modifiedBy;


        #region Properties
    
        public int TriggerId
        {
            get { return triggerId; }
            set 
            {
                if (value != triggerId)
                {
                    triggerId = value;
                    MarkModified();
                }
            }
        }
    
    
        public string TriggerName
        {
            get { return triggerName; }
            set 
            {
                if (value != triggerName)
                {
                    triggerName = value;
                    MarkModified();
                }
            }
        }
    
    
        public string TriggerAt
        {
            get { return triggerAt; }
            // TriggerAt is a free string with no format check; any value, null included, is
            // accepted and only compared for change.
            set 
            {
                if (value != triggerAt)
                {
                    triggerAt = value;
                    MarkModified();
                }
            }
        }
    
    
        public string Command
        {
            get { return command; }
            // Command is stored exactly as given, with no trimming, so "x" and "x " count as
            // different values and switching between them marks the object.
            set 
            {
                if (value != command)
                {
                    command = value;
                    MarkModified();
                }
            }
        }
    
    
        public int TriggerEntityId
        {
            get { return triggerEntityId; }
            // Holds the number only; the setter makes no check that a TriggerEntities record with
            // this id exists.
            set 
            {
                if (value != triggerEntityId)
                {
                    triggerEntityId = value;
                    MarkModified();
                }
            }
        }
    
    
        public int ServerRoleId
        {
            get { return serverRoleId; }
            set 
            {
                if (value != serverRoleId)
                {
                    serverRoleId = value;
                    MarkModified();
                }
            }
        }
    
    
        public int OrganizationId
        {
            get { return organizationId; }
            set 
            {
                if (value != organizationId)
                {
                    organizationId = value;
                    MarkModified();
                }
            }
        }
    
    
        public string EntityName
        {
            get { return entityName; }
            set 
            {
                if (value != entityName)
                {
                    entityName = value;
                    MarkModified();
                }
            }
        }
    
    
        public int AddedBy
        {
            get { return addedBy; }
            set 
            {
                if (value != addedBy)
                {
                    addedBy = value;
                    MarkModified();
                }
            }
        }
    
    
        public int ModifiedBy
        {
            get { return modifiedBy; }
            set 
            {
                if (value != modifiedBy)
                {
                    modifiedBy = value;
                    MarkModified();
                }
            }
        }
    

    

        #endregion
        #region Methods
        /// <summary>
        /// Returns true without reading any column, so the object keeps the values set through its
        /// properties.
        /// </summary>
        public override bool MapData(System.Data.DataRow row) 
        {
            return true;
        }
        #endregion
    }

    #endregion
}
