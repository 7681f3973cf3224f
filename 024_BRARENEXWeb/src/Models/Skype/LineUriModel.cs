/*
 * Describes one line URI: its ids, owner, audit user ids and state flags, plus read-only captions
 * the localizer builds from those flags. The caption properties read IsUsed and IsAssigned on
 * every get, so setting a flag is enough to change the text shown.
 */
using BRARENEX.Web.Attributes.Validation;
using System.Web;
using BRARENEX.Web.Common;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Skype
{
    public class LineUriModel : TemplateModel
    {
        #region Fields
        private Localizer.CaptionDelegate Caption { get; set; }

        public int LineURIId { get; set; }

        /// <summary>
        /// Marked required through a localized attribute, so a blank value fails validation.
        /// </summary>
        [LocalizedRequired("line-uris", "JS2")]
        public string LineURI { get; set; }

        public int ServerRoleId { get; set; }

        public int OrganizationId { get; set; }

        public int AssignedTo { get; set; }

        public bool IsUsed { get; set; }

        public bool IsDeleted { get; set; }

        public int AddedBy { get; set; }

        public int ModifiedBy { get; set; }

        public int DeletedBy { get; set; }

        public int UserId { get; set; }

        public string AssignedToUserName { get; set; }

        /// <summary>
        /// Reads only IsUsed, not AssignedTo or AssignedToUserName, and yields the in-use or
        /// not-in-use caption.
        /// </summary>
        public string AssignedToUserDisplay 
        { 
            get
            {
                return IsUsed ? Localizer.T("line-uris", "LineURIInUse") : Localizer.T("line-uris", "LineURINotInUse"); 
            }
        }

        public string AssignedStatus
        {
            get
            {
                return !IsAssigned ? Localizer.T("line-uris", "LineURINotAssigned") : Localizer.T("line-uris", "LineURIAssigned");
            }
        }

        /// <summary>
        /// Uses the same captions as AssignedStatus but picks them by IsUsed, so the two can
        /// differ: IsAssigned true with IsUsed false shows assigned there and not assigned here.
        /// </summary>
        public string CurrentStateDisplay
        {
            get
            {
                return !IsUsed ? Localizer.T("line-uris", "LineURINotAssigned") : Localizer.T("line-uris", "LineURIAssigned");
            }
        }

        public string ServerName { get; set; }

        public bool IsAssigned { get; set; }

        /// <summary>
        /// As a user's telephony page offers the line URI: the user's own (selected), or a phone number another user
        /// already holds (associated).
        /// </summary>
        public bool IsSelected { get; set; }

        public bool IsAssociated { get; set; }
        #endregion

        #region Constructors
        public LineUriModel()
            : base()
        {

        }
        #endregion

        #region Public Methods
        #endregion
    }
}
