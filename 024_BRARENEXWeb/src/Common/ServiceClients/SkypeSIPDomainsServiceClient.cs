using System.Dynamic;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Web.Models.ActiveDirectory;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Skype;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Client for SIP domain endpoints; single domains are addressed under "sip-domain/{id}".
    /// </summary>
    public class SkypeSIPDomainsServiceClient : ServiceClientBase
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeSIPDomainsModel GetAllSkypeSIPDomains(SkypeSIPDomainSearchModel orgSearch)
        {
            // Search text is lower-cased and trimmed; blank text becomes null and is sent as an
            // empty "&text=". Example: " Corp.Example " gives "&text=corp.example".
            var data = " ?offset" + "=" + orgSearch.Offset +
                "&jtStartIndex" + "=" + orgSearch.jTStartIndex +
                "&jtPageSize" + "=" + orgSearch.jTPageSize +
                "&text" + "=" + (!string.IsNullOrWhiteSpace(orgSearch.SIPDomainName) ? orgSearch.SIPDomainName.ToLower().Trim() : null);
            // The text is not URL encoded before being appended.
            var response = MakeGETrequest("api/skype-sip-domains" + data);
            var sipDomains = Parser.Parse<SkypeSIPDomainsModel>(response);

            return sipDomains;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeSIPDomainModel AddSkypeSIPDomain(SkypeSIPDomainModel orgData)
        {
            // The body is the domain model as JSON; the reply is parsed as the stored domain.
            var response = MakePOSTrequest("api/skype-sip-domains/sip-domain", Parser.GetJsonString(orgData));
            return Parser.Parse<SkypeSIPDomainModel>(response);
        }


        /// <summary>
        /// Deletes a SIP domain by its id
        /// </summary>
        /// <param name="sipDomainId"></param>
        /// <returns>StatusModel</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel DeleteSkypeSIPDomain(int sipDomainId)
        {
            // The id is put in the path unchecked, so zero or negative values are sent as is.
            var response = MakeDELETErequest("api/skype-sip-domains/sip-domain/" + sipDomainId);
            return Parser.Parse<StatusModel>(response);

        }

        /// <summary>
        /// get Skype SkypeSIPDomain detail
        /// </summary>
        /// <param name="sipDomainId"></param>
        /// <returns>SkypeSIPDomainModel</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeSIPDomainModel GetSkypeSkypeSIPDomainDetail(int sipDomainId)
        {
            var response = MakeGETrequest("api/skype-sip-domains/sip-domain/" + sipDomainId);
            var rolesData = Parser.Parse<SkypeSIPDomainModel>(response);
            return rolesData;
        }
    }
}
