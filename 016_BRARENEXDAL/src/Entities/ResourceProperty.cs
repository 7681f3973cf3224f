/*
 * Carries one named property of a resource for a user and owner, with a quantity and the name of a
 * related global setting. MapData returns true without reading the row, so ids and Quantity stay 0
 * and the strings stay null unless they are assigned through the properties.
 */
namespace BRARENEX.DAL.Entities
{
    #region References

    using BRARENEX.DAL.Core.Base;
    using System.Data;

    #endregion

    public class ResourceProperty: BusinessBaseObject
    {
        #region Properties

        public int ResourcePropertyId
        {
            get; 
            set;
        }

        public int UserId
        {
            get; 
            set;
        }

        public int ResourceId
        {
            get; 
            set;
        }

        public string ResourceName
        {
            get; 
            set;
        }

        public string PropertyName
        {
            get; 
            set;
        }

        public int OwnerId
        {
            get; 
            set;
        }

        public int Quantity
        {
            get; 
            set;
        }

        public string GlobalSettingName
        {
            get; 
            set;
        }
        #endregion

        #region Constructor
        public ResourceProperty()
        {

        }
        #endregion

        #region Methods
        public override bool MapData(DataRow row)
        { 
            return true;
        }
        #endregion
    }
}
