/*
 * Pairs a plan id with a user id as a plain value holder. MapData returns true without reading the
 * row, so both ids stay 0 unless they are assigned directly.
 */
namespace BRARENEX.DAL.Entities
{
    #region References

    using BRARENEX.DAL.Core.Base;
    using System.Data;

    #endregion

    public class PlanVisibility: BusinessBaseObject
    {
        #region Properties
        public int PlanId
        {
            get; 
            set;
        }

        public int UserId
        {
            get; 
            set;
        }

        #endregion

        #region Constructor
        public PlanVisibility()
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
