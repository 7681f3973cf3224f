using System.Collections.Generic;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Skype
{
    /// <summary>
    /// Skype registrar pool list model
    /// </summary>
    public class SkypeRegistrarPoolsListModel : TemplateModel
    {
        /// <summary>
        /// Despite its name, this field holds the user name string, not a numeric id; UserId keeps
        /// its own auto-property.
        /// </summary>
        private string _idUser;
        private int _serverRoleId;

        /// <summary>
        /// Public field, not a property, so the default model binder does not fill it from posted
        /// form values; it stays null unless set in code.
        /// </summary>
        public IList<SkypeRegistrarPoolModel> Pools;

        /// <summary>
        /// User name.
        /// </summary>
        [LocalizedRequired("sharepoint-server", "JS12")]
        public string UserName
        {
            get { return _idUser; }
            set { _idUser = value; }
        }

        /// <summary>
        /// User unoque id
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// Server role unoque id
        /// </summary>
        public int ServerRoleId
        {
            // Defaults to 0 when unbound.
            get { return _serverRoleId; }
            set { _serverRoleId = value; }
        }
    }
}
