/*
 * Names a mail domain by its id, together with an owner id, in a StatusModel-derived object; both
 * ints are zero when not set.
 */
using BRARENEX.Web.Models.MailDomain;
using BRARENEX.Web.Models.Shared;
using System.ComponentModel.DataAnnotations;
using System.Web;


namespace BRARENEX.Web.Models.MailDomain
{
    public class TransferMailDomainModel : StatusModel
    {
        /// <summary>
        /// Mail Domain Id.
        /// </summary>
        public int MailDomainId
        {
            get;
            set;
        }

        /// <summary>
        /// Owner Id.
        /// </summary>
        public int OwnerId
        {
            get;
            set;
        }

    }
}
