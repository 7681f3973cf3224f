/*
 * Carries a user's id and name with two lists of integers, one for public and one for private
 * VLANs, on top of the paging state inherited from PaginationModel; the properties only store and
 * return their values.
 */
using BRARENEX.Web.Attributes.Validation;
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;
using System.Web;

namespace BRARENEX.Web.Models.VLAN
{
    public class AssignVLANsModel : PaginationModel
    {
        /// <summary>
        /// Both lists stay null until assigned. The getters hand back the stored list itself, so a
        /// caller that edits it changes the model.
        /// </summary>
        private IList<int> _PublicVLANList;
        private IList<int> _PrivateVLANList;
        private int _UserId;
        private string _UserName;

        public IList<int> PublicVLANList
        {
            get
            {
                return _PublicVLANList;
            }
            set
            {
                _PublicVLANList = value;
            }
        }

        public IList<int> PrivateVLANList
        {
            get
            {
                return _PrivateVLANList;
            }
            set
            {
                _PrivateVLANList = value;
            }
        }

        public int UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }
    }
}
