using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Web.Models.MailDomain
{
    /// <summary>
    /// One page of aliases for a single mailbox; despite its name, EmailAddress holds the alias
    /// models of that page.
    /// </summary>
    public class MailboxAliasesModel : PaginationModel
    {
        ///<summary>
        ///Gets or sets Email Address.
        ///</summary>
        public IList<MailboxAliasModel> EmailAddress { get; set; }

        ///<summary>
        ///Gets or sets Total Records.
        ///</summary> 
        public int TotalRecords { get; set; }

        ///<summary>
        ///Gets or sets Mailbox Id
        ///</summary>
        public int MailBoxId { get; set; }

        ///<summary>
        ///Gets or sets Mail Domain Id
        ///</summary>
        public int MailDomainId { get; set; }
    }
}
