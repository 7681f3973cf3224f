using AutoMapper;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Logging;
using BRARENEX.Workflow.Apis.Models.DomainRegistration;
using BRARENEX.Workflow.Apis.Models.TransferedDomain;
using System;
using System.Net;

namespace BRARENEX.Workflow.Apis.Transactions.Helper.DomainRegistration
{
    /// <summary>
    /// Shared contract for registrar connectors; each operation takes a dto and returns the
    /// registrar's reply, mostly as a string.
    /// </summary>
    public abstract class DomainRegistrationBase
    {



        /// <summary>
        /// Set from outside through the Mapper property; it stays null until a caller assigns it.
        /// </summary>
        private IMapper _mapper;
        protected HcLogger _log;

        public abstract string CheckDomain(DomainAvailabilityDto inputDto);
        public abstract string RegisterDomain(RegisteredDomainDto inputDto);

        public abstract string GetDomainLockStatus(DomainDto inputDto);

        public abstract string SetDomainLockStatus(DomainDto inputDto);

        public abstract string RenewServices(DomainDto inputDto);

        public abstract string GetOrderStatus(DomainDto inputDto);

        public abstract string PurchaseService(DomainDto inputDto);

        public abstract string EnableEnomPrivacy(DomainDto inputDto);
 
        public abstract string SetDomainPassword(DomainDto inputDto);

        public abstract string ChangeNameServer(DomainDto inputDto);

        public abstract string GetWPPSInfo(DomainDto inputDto);

        public abstract TransferedDomainDto TransferDomain(DomainDto inputDto);

        public abstract DomainContactsDto GetWhoisInfo(DomainDto inputDto);

        public abstract string EmailEppKeyToRegistrant(DomainDto inputDto);

        public abstract string GetAllDomainsUnderAnAccount(DomainDto inputDto);

        public abstract string ChangeContacts(DomainDto inputDto);

        public abstract string ExtendDuration(DomainDto inputDto);

        public IMapper Mapper
        {
            get => _mapper;
            set => _mapper = value;
        }



        /// <summary>
        /// the enom api needs a unique url string, this method help creating the url
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="accountPassword"></param>
        /// <param name="szCommandName"></param>
        /// <param name="isTest"></param>
        /// <returns></returns>
        protected string SetBaseURL(string accountId, string accountPassword, string szCommandName, string isTest)
        {
            string sUrl;
            // The registrar's interface answers at the RegistrarServiceUrl setting, its test
            // accounts (isTest "1") as its live ones.
            sUrl = (System.Configuration.ConfigurationManager.AppSettings["RegistrarServiceUrl"] ?? string.Empty).TrimEnd('/') + "/interface.asp?";

            // Credentials are URL-encoded so characters such as & or = in a password cannot split
            // the query string.
            sUrl = sUrl + "UID=" + WebUtility.UrlEncode(accountId) + "&PW=" + WebUtility.UrlEncode(accountPassword);
            // Every later parameter is appended with a leading "&", so the credentials must come
            // first to follow the "?".
            AddParams("Command", szCommandName, ref sUrl);

            // Put Errorflag and section on so we can handle errors better
            AddParams("ProtectSLD", "true", ref sUrl);
            AddParams("ErrorFlag", "NoError", ref sUrl);
            // The error section is named after the command, e.g. "Check" gives "Check.ErrorInfo",
            // which the error check looks for later.
            AddParams("error-section", szCommandName + ".ErrorInfo", ref sUrl);

            return sUrl;
        }
        /// <summary>
        /// this method creates the parameters to the enom api url
        /// </summary>
        /// <param name="szParamName"></param>
        /// <param name="szParamValue"></param>
        /// <param name="szParentString"></param>
        /// <returns></returns>
        protected bool AddParams(string szParamName, string szParamValue, ref string szParentString)
        {
            // Only the value is encoded, so parameter names must already be URL-safe; a null value
            // is encoded before appending.
            szParentString = szParentString + "&" + szParamName + "=" + WebUtility.UrlEncode(szParamValue);
            return true;
        }


        /// <summary>
        /// returns the error code when an error was returned or  "NoError' otherwise
        /// </summary>
        /// <param name="url"></param>
        /// <param name="errorCommand"> the error section in the xml response where the error/success code is contained</param>
        /// <returns></returns>
        protected string GetEnomErrorCode(string url, string errorCommand)
        {
            // This replaces the process-wide protocol setting, so it affects every later request
            // in the application, not just this one.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            var client = new System.Net.Http.HttpClient();
            // Blocks on the async call; HTTP failures surface as an AggregateException from
            // Result.
            var responseContent = client.GetStringAsync((url)).Result;
            string szXmlOutputString = responseContent;
            errorCommand = errorCommand + ".";
            // Only the presence of "<errorCommand.ErrorInfo>" is checked; the registrar's own
            // error code inside it is never read.
            if (szXmlOutputString.IndexOf("<" + errorCommand + "ErrorInfo>") == -1)
                return "NoError";
            return ErrorCode.GetEnumDescription((int)Common.Constants.Enums.ErrorCode.ApiCommandURLException);

        }

    }
}
