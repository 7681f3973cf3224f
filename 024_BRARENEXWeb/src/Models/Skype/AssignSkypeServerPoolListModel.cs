using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Skype
{
    /// <summary>
    /// Assign skype server pool list model
    /// </summary>
    public class AssignSkypeServerPoolListModel : StatusModel
    {
        private IList<AssignSkypeServerPoolModel> _pools;
        private int _userId;

        public AssignSkypeServerPoolListModel()
        {
            // Defaults IsBack to true for every new instance, including ones created by model
            // binding.
            IsBack = true;  
        }

        /// <summary>
        /// Pools array list
        /// </summary>
        public IList<AssignSkypeServerPoolModel> Pools
        {
            get { return _pools; }
            set { _pools = value; }
        }

        /// <summary>
        /// User id for which pool is to be assigned
        /// </summary>
        [Required]
        public int UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        /// <summary>
        /// The name of the user the page assigns to.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// The Skype server role whose registrar pools the back end matches the posted ones against.
        /// </summary>
        public int SkypeServerRoleId { get; set; }
    }
}
