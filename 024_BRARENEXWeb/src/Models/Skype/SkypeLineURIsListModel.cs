/*
 * Groups a user id and name, a server role id and a list of line URIs; of these only UserName
 * carries validation, and the constructor leaves the list null.
 */
using System.Collections.Generic;
using System.Web;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Skype
{
    public class SkypeLineURIsListModel : TemplateModel
    {
        #region Fields
        public IList<LineUriModel> LineUris { get; set; }

        public int UserId { get; set; }

        public int ServerRoleId { get; set; }

        /// <summary>
        /// Its localized message is looked up under the sharepoint-server captions, not line-uris.
        /// </summary>
        [LocalizedRequired("sharepoint-server", "JS12")]
        public string UserName { get; set; }
        #endregion

        #region Constructors
        public SkypeLineURIsListModel()
            : base()
        {

        }
        #endregion

        #region Public Methods
        #endregion
    }
}
