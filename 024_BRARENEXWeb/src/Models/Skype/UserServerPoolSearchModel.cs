using System.Web;

namespace BRARENEX.Web.Models.Skype
{
    /// <summary>
    /// User server pool search model
    /// </summary>
    public class UserServerPoolSearchModel : Shared.PaginationModel
    {
        /// <summary>
        /// Backs UserId; 0 is the default when no value is bound.
        /// </summary>
        private int _idUser;
        private int _serverRoleId;

        /// <summary>
        /// User unoque id.
        /// </summary>
        public int UserId
        { 
            // Plain pass-through accessors; no range check, so zero or negative ids are accepted
            // as is.
            get 
            { 
                return _idUser; 
            }

            set 
            { 
                _idUser = value; 
            }
        }

        /// <summary>
        /// Server role unoque id
        /// </summary>
        public int ServerRoleId
        {
            // No range check; 0 is what binding leaves when no role id is posted.
            get { return _serverRoleId; }
            set { _serverRoleId = value; }
        }
    }
}
