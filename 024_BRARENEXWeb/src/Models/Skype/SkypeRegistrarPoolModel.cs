using System.Web;
using BRARENEX.Web.Attributes.Validation;

namespace BRARENEX.Web.Models.Skype
{
    /// <summary>
    /// Skype registrar pool model
    /// </summary>
    public class SkypeRegistrarPoolModel
    {
        /// <summary>
        /// No validation attributes, unlike AssignSkypeServerPoolModel, so a null or empty pool
        /// name is accepted.
        /// </summary>
        private string _poolName;
        /// <summary>
        /// Defaults to false for a pool that has not been marked as assigned.
        /// </summary>
        private bool _isAssigned;

        /// <summary>
        /// Pool name
        /// </summary>
        public string PoolName
        {
            get { return _poolName; }
            set { _poolName = value; }
        }

        /// <summary>
        /// Is assigned to user or not
        /// </summary>
        public bool IsAssigned
        {
            get { return _isAssigned; }
            set { _isAssigned = value; }
        }
    }
}
