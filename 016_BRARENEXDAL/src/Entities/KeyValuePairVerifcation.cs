/*
 * Holds a key-value pair record with its provider, platform, owner and role as public
 * auto-properties on a BusinessBaseObject subclass. Callers set and read these values directly.
 */
using System.Data;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    public class KeyValuePairVerifcation : BusinessBaseObject
    {
        #region Variables Declaration
        int _KeyValuePairId;
        string _KeyValuePairName;
        string _ProviderName;
        string _PlatformName;
        int _OwnerId;
        int _RoleId;
        int _ProviderId;
        int? _AddedBy;

        #endregion


        #region Methods and Properties

        #region Entity Propertied

        /// <summary>
        /// Non-nullable ints default to 0 when not assigned, so a 0 id looks the same as an unset
        /// one.
        /// </summary>
        public int KeyValuePairId { get; set; }
        public string KeyValuePairName { get; set; }
        public string ProviderName { get; set; }
        public string PlatformName { get; set; }
        public int OwnerId { get; set; }
        public int RoleId { get; set; }
        public int ProviderId { get; set; }
        /// <summary>
        /// AddedBy is int?, so unlike the other int properties it can be null when no adding user
        /// is recorded.
        /// </summary>
        public int? AddedBy { get; set; }

        #endregion

        #region Custom Methods
        /// <summary>
        /// this method will Map DataRow with current KeyValuePairVerifcation instance
        /// </summary>
        /// <param name="row"></param>
        /// <returns>returns true or false</returns>
        public override bool MapData(System.Data.DataRow row)
        {


            return true;

        }
        #endregion

        #endregion
    }

}
