/*
 * Holds a tag bound to a TriggerId and a TriggerEntityId, with TriggerTag text, a TriggerTagSource
 * and a SystemName, as properties of a BusinessBaseObject. Every setter stores a value and calls
 * the inherited MarkModified only when it differs from the current field. MapData ignores its
 * DataRow and returns true.
 */
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    #region TriggersTags

    public class TriggersTags : BusinessBaseObject
    {
        int triggerEntityId;
        int triggerTagId;
        /// <summary>
        /// The id fields are plain ints with no range check: zero and negative values are stored
        /// like any other, and 0 is also the unset default, so setting 0 first leaves the object
        /// unmarked.
        /// </summary>
        int triggerId;
        string triggerTag;
        string triggerTagSource;
        string systemName;


        #region Properties
    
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
    
    
        public int TriggerTagId
        {
            get { return triggerTagId; }
            set 
            {
                if (value != triggerTagId)
                {
                    triggerTagId = value;
                    MarkModified();
                }
            }
        }
    
    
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
    
    
        public string TriggerTag
        {
            get { return triggerTag; }
            // String != is case-sensitive, so changing "Tag" to "tag" marks the object, while
            // assigning identical text does not.
            set 
            {
                if (value != triggerTag)
                {
                    triggerTag = value;
                    MarkModified();
                }
            }
        }
    
    
        public string TriggerTagSource
        {
            get { return triggerTagSource; }
            set 
            {
                if (value != triggerTagSource)
                {
                    triggerTagSource = value;
                    MarkModified();
                }
            }
        }
    
    
        public string SystemName
        {
            get { return systemName; }
            set 
            {
                if (value != systemName)
                {
                    systemName = value;
                    MarkModified();
                }
            }
        }
    

    

        #endregion
        #region Methods
        /// <summary>
        /// Returns true and copies nothing from row into the properties.
        /// </summary>
        public override bool MapData(System.Data.DataRow row) 
        {
            return true;
        }
        #endregion
    }

    #endregion
}
