using System.Collections.Generic;
using System.Web;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Common.Constants;

namespace BRARENEX.Web.Models.MailDomain
{
    /// <summary>
    /// Read-only listing of one distribution list's members, with the outcome carried by
    /// StatusModel.
    /// </summary>
    public class DistributionListMembersModel : StatusModel
    {
        ///<summary>
        ///Gets or Sets DistributionListName
        ///</summary>
        public string DistributionListName { get; set; }

        ///<summary>
        ///Gets or Sets MailDomainName
        ///</summary>
        public string MailDomainName { get; set; }

        ///<summary>
        ///Gets or Sets ListMembers
        ///</summary>
        public IList<string> ListMembers { get; set; }
    }
}
