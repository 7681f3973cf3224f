using BRARENEX.Common.Constants;

namespace BRARENEX.Web.Models.MailDomain
{
    /// <summary>
    /// Carries only the domain name.
    /// </summary>
    public class SystemMailDomainModel
    {
        ///<summary>
        ///Gets or sets Mail Domain Name. 
        ///</summary>
        public string MailDomainName { get; set; }
    }
}
