using System;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Models.Setting;
using System.Net;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Linq;
using BRARENEX.Common.Constants;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Every action's route is joined to this prefix. For example, "states/{countryId}" is served
    /// at "system-entities/states/5". ValidateRights runs before every action in this controller.
    /// </summary>
    [RoutePrefix("system-entities")]
    [ValidateRights]
    public class SettingsController : BaseController
    {
        #region Constructors
        private readonly ISettingsTransaction _setting;

        /// <summary>
        /// NoInlining stops the JIT from inlining this method, so it always keeps its own stack
        /// frame. The same attribute is repeated on every action below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SettingsController(ISettingsTransaction settingsTransaction)
        {
            // The injected transaction is assigned once here and cannot be replaced, because the
            // field is readonly.
            _setting = settingsTransaction;
        }

        #endregion

        #region Get All States

        /// <summary>
        /// This method gets a list of states in a country
        /// {countryId:int:min(1)}
        /// </summary>
        /// <param name="countryId">A valid id needs to be supplied</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Route("states/{countryId:int:min(1)}")]
        [HttpGet]
        public HttpResponseMessage GetAllStates(int countryId)
        {
            // The min(1) route constraint keeps zero and negative ids from reaching this action;
            // such a request matches no route.
            return Request.CreateResponse(HttpStatusCode.OK, _setting.GetAllStates(countryId));
        }

        #endregion

        #region Get All Countries

        /// <summary>
        /// This method gets a list of countries
        /// </summary>
        /// <param name="searchModel">search Model contains the required filter to be used to search countries</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HttpGet]
        [Route("countries")]
        public HttpResponseMessage GetAllCountries([FromUri]CountrySearchDto searchModel)
        {
            // With FromUri, searchModel is filled from the query string and not from the request
            // body.
            return Request.CreateResponse(HttpStatusCode.OK, _setting.GetAllCountries(searchModel));
        }

        #endregion end method get all countries

        #region Get All Languages

        /// <summary>
        /// This method gets a list of languages
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HttpGet]
        [AllowAnonymous]
        [Route("languages")]
        public HttpResponseMessage GetAllLanguages()
        {
            // AllowAnonymous marks only this overload. The langName overload below carries no such
            // marker.
            return Request.CreateResponse(HttpStatusCode.OK, _setting.GetAllLanguages());
            
        }
        #endregion

        #region Get All Languages By LanguageName

        /// <summary>
        /// This method gets a list of languages by language name
        /// </summary>
        /// <param name="langName">Name of the language</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Route("languages/{langName}")]
        [HttpGet]
        public HttpResponseMessage GetAllLanguages(string langName)
        {
            // This shares its name with the parameterless overload. The two are told apart by
            // route: "languages" alone selects the other one, and any extra path segment binds to
            // langName here.
            return Request.CreateResponse(HttpStatusCode.OK, _setting.GetAllLanguages(langName));

        }
        #endregion

        #region Get Credit Card Types
        /// <summary>
        /// Get Credit Card Types
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HttpGet]
        [Route("credit-card-types")]
        public HttpResponseMessage GetCreditCardTypes()
        {
            return Request.CreateResponse(HttpStatusCode.OK, _setting.GetCreditCardTypes());
        }
        #endregion

        #region Get Users Credit Card Types

        /// <summary>
        /// Get User Credit Card Types
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Route("user-credit-card-types")]
        [HttpGet]
        public HttpResponseMessage GetUserCreditCardTypes()
        {
            // This uses a separate route from "credit-card-types", so it never collides with the
            // creditCardNo route below.
            return Request.CreateResponse(HttpStatusCode.OK, _setting.GetUserCreditCardTypes(ApiUserId));
        }
        #endregion

        #region Get Credit Card Type Id

        /// <summary>
        /// Get Credit Card Types by credit card no
        /// </summary>
        /// <param name="creditCardNo">Credit Card No</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Route("credit-card-types/{creditCardNo}")]
        [HttpGet]
        public HttpResponseMessage GetCreditCardTypeId(string creditCardNo)
        {

            // The route has no constraint, so any single path segment after "credit-card-types/"
            // binds to creditCardNo as a string.
            return Request.CreateResponse(HttpStatusCode.OK, _setting.GetCreditCardTypeId(creditCardNo));
        }
        #endregion

        #region Resource Quota Types

        /// <summary>
        /// Get Resource Quota Types
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HttpGet]
        [Route("resource-quota-types")]
        public HttpResponseMessage GetAllResourceQuotaTypes()
        {
            return Request.CreateResponse(HttpStatusCode.OK, _setting.GetTypeItems("ResourceQuotaType"));
          
        }
        #endregion

        #region Resource Provisioning Types

        /// <summary>
        /// Get Resource Provisioning Types
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HttpGet]
        [Route("resource-provisioning-types")]
        public HttpResponseMessage GetAllResourceProvisioningTypes()
        {
            return Request.CreateResponse(HttpStatusCode.OK, _setting.GetTypeItems("ResourceProvisioningType"));
        }
        #endregion

        #region Progress Bar

        /// <summary>
        /// This method gets a list of progress bar
        /// </summary> 
        /// <param name="progressBar"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HttpGet]
        [Route("progress")] 
        public HttpResponseMessage ProgressBar([FromUri]ProgressBarSearchDto progressBar)
        {
            // ProgressBar has no "Get" prefix, so the HttpGet attribute is what limits it to GET.
            // Its dto is bound from the query string, as in GetAllCountries.
            return Request.CreateResponse(HttpStatusCode.OK, _setting.ProgressBar(progressBar));
        }

        #endregion

        #region VmStatus Types

        /// <summary>
        /// Get VM Statuses Types
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HttpGet]
        [Route("vm-status-types")]
        public HttpResponseMessage GetVmStatusTypes()
        {
            return Request.CreateResponse(HttpStatusCode.OK, EnumTypeItems<Models.Virtualization.VirtualMachineStateDto>());
        }
        #endregion

        #region Cloud Ticket Statues

        /// <summary>
        /// Get Ticket Statuses Types
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Route("ticket-statuses")]
        [HttpGet]
        public HttpResponseMessage GetTicketStatus()
        {
            return Request.CreateResponse(HttpStatusCode.OK, _setting.GetTypeItems("TicketStatus"));
        }
        #endregion

        #region Email Tags on SectionHeadings

        /// <summary>
        /// Get Email Tags Sections And Headings
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HttpGet]
        [Route("email-tags")]
        public HttpResponseMessage GetEmailTagsSectionHeading()
        {
            return Request.CreateResponse(HttpStatusCode.OK, _setting.GetTypeItems("EmailTagSection"));
        }
        #endregion

        #region Get Exchange MailboxTypes
        /// <summary>
        /// Get Exchange Mailbox Types
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HttpGet]
        [Route("exchange/mailbox-types")]
        public HttpResponseMessage GetExchangeMailboxTypes()
        {
            // The "exchange/..." actions share one path prefix but need their own distinct final
            // segments, or routing becomes ambiguous.
            return Request.CreateResponse(HttpStatusCode.OK, EnumTypeItems<MailboxTypeOptions>());
        }
        #endregion

        #region Get Office365 Locales
        /// <summary>
        /// Get Office 365 Locales
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HttpGet]
        [Route("office365-locales")]
        public HttpResponseMessage GetOffice365Locales()
        {
            return Request.CreateResponse(HttpStatusCode.OK, _setting.GetTypeItems("Office365Locale"));
        }
        #endregion 

        #region Get Office365 TimeZones
        /// <summary>
        /// Get Office365 TimeZones
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HttpGet]
        [Route("office365-time-zones")]
        public HttpResponseMessage GetOffice365TimeZones()
        {
            return Request.CreateResponse(HttpStatusCode.OK, _setting.GetTypeItems("Office365TimeZone"));
        }
        #endregion

        #region Get Exchange Resource MailboxTypes

        /// <summary>
        /// Get Exchange Resource Mailbox Types
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Route("exchange/resource-mailbox-types")]
        [HttpGet]
        public HttpResponseMessage GetResourceMailboxTypes()
        {
            return Request.CreateResponse(HttpStatusCode.OK, _setting.GetTypeItems("ExchangeResourceMailboxType"));
        }
        #endregion

        #region Get MailDomainTypes

        /// <summary>
        /// Get Exchange MailDomainTypes
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Route("exchange/mail-domain-types")]
        [HttpGet]
        public HttpResponseMessage GetExchangeMailDomainTypes()
        {
            return Request.CreateResponse(HttpStatusCode.OK, _setting.GetTypeItems("ExchangeMailDomainType"));
        }
        #endregion

        #region Get Exchange Recepients Types
        /// <summary>
        /// Get Exchange Recepients Types
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HttpGet]
        [Route("exchange/recipient-types")]
        public HttpResponseMessage GetExchangeRecpientsTypes()
        {
            return Request.CreateResponse(HttpStatusCode.OK, _setting.GetTypeItems("ExchangeRecipientType"));
        }
        #endregion

        #region Get Blocked Domain Rule Recipient Locations
        /// <summary>
        /// Get Blocked Domain Rule Recipient Locations
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HttpGet]
        [Route("exchange/recipient-locations")]
        public HttpResponseMessage GetExchangeBlockedDomainRuleRecipientLocation()
        {
            return Request.CreateResponse(HttpStatusCode.OK, _setting.GetTypeItems("RecipientLocation"));
        }
        #endregion

        #region Get PublicFolder Types
        /// <summary>
        /// Get public folder Types
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Route("exchange/public-folder-types")]
        [HttpGet]
        public HttpResponseMessage GetPublicFolderTypes()
        {
            return Request.CreateResponse(HttpStatusCode.OK, _setting.GetTypeItems("ExchangePublicFolderType"));
        }
        #endregion

        #region Get Telephony Options
        /// <summary>
        /// Get skype telephone options
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Route("skype/telephony-options")]
        [HttpGet]
        public HttpResponseMessage GetTelephonyOptions()
        {
            // The "skype/..." actions group the telephony and call-routing lists under a single
            // path segment.
            return Request.CreateResponse(HttpStatusCode.OK, _setting.GetTypeItems("SkypeTelephonyOption"));
        }
        #endregion

        #region Get Routing Methods
        /// <summary>
        /// Get skype Routing Methods
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Route("skype/routing-methods")]
        [HttpGet]
        public HttpResponseMessage GetRoutingMethods()
        {
            return Request.CreateResponse(HttpStatusCode.OK, _setting.GetTypeItems("SkypeRoutingMethod"));
        }
        #endregion

        #region Get Participation Policy Types
        /// <summary>
        /// Get skype participation policy types
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Route("skype/participation-policy-types")]
        [HttpGet]
        public HttpResponseMessage GetParticipationPolicy()
        {
            return Request.CreateResponse(HttpStatusCode.OK, _setting.GetTypeItems("SkypeParticipationPolicy"));
        }
        #endregion

        #region Get Response Group Call Actions
        /// <summary>
        /// Get skype response group call actions
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HttpGet]
        [Route("skype/response-group-call-actions")]
        public HttpResponseMessage GetResponseGroupCallActions()
        {
            return Request.CreateResponse(HttpStatusCode.OK, _setting.GetTypeItems("SkypeResponseGroupCallAction"));
        }
        #endregion

        #region Get WorkFLow Call Actions
        /// <summary>
        /// Get skype workflow call actions
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HttpGet]
        [Route("skype/workflow-call-actions")]
        public HttpResponseMessage GetWorkflowCallActions()
        {
            return Request.CreateResponse(HttpStatusCode.OK, _setting.GetTypeItems("SkypeWorkflowCallAction"));
        }
        #endregion

        #region Get Workflow Languages
        /// <summary>
        /// Get skype workflow languages
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Route("skype/workflow-languages")]
        [HttpGet]
        public HttpResponseMessage GetWorkflowLanguages()
        {
            return Request.CreateResponse(HttpStatusCode.OK, _setting.GetTypeItems("SkypeWorkflowLanguage"));
        }
        #endregion

        /// <summary>
        /// The values of an enum as type items: its number as id, its name as system and display name.
        /// </summary>
        private static TypesItemsDto EnumTypeItems<T>()
        {
            var items = Enum.GetValues(typeof(T)).Cast<object>().Select((v, i) => new TypeItemsDto
                { TypeItemId = Convert.ToInt32(v), SystemName = v.ToString(), DisplayName = v.ToString(), DisplayIndex = i }).ToList();
            return new TypesItemsDto { TypeItems = items, IsSuccess = true };
        }
    }
}
