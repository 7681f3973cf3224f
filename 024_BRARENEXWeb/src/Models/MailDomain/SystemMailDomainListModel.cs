using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Web.Models.MailDomain
{
    /// <summary>
    /// The system's mail domains returned with a status from StatusModel.
    /// </summary>
    public class SystemMailDomainListModel : StatusModel
    {
        ///<summary>
        ///Gets or sets Mail Domains. 
        ///</summary>
        public IList<SystemMailDomainModel> MailDomains { get; set; }

    }
}
