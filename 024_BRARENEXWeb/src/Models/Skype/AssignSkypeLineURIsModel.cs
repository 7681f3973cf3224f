/*
 * Carries the line URIs offered to one user together with that user's id and name, for assigning
 * line URIs; it adds no behaviour to its template base.
 */
using System.Collections.Generic;
using System.Web;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Skype
{
    public class AssignSkypeLineURIsModel : TemplateModel
    {
        #region Fields
        /// <summary>
        /// The constructor leaves this null until a caller fills it.
        /// </summary>
        public IList<LineUriModel> LineUris { get; set; }

        public int UserId { get; set; }

        /// <summary>
        /// The name of the user the page assigns to.
        /// </summary>
        public string UserName { get; set; }
        #endregion

        #region Constructors
        public AssignSkypeLineURIsModel()
            : base()
        {

        }
        #endregion

        #region Public Methods
        #endregion
    }
}
