/*
 * Turns the web layer's Active Directory requests into HTTP calls on the back end's
 * ActiveDirectoryController routes, each route taken from GetControllerAction with a lambda naming
 * the action. Lookups and OU queries go through GetResponse or PostResponse, pass the inventory
 * database name, and return only the response's GenericResult without checking its status. Trust
 * and sub-OU changes go through SendStatus with an HcUriBuilder rooted at BaseUri, and their ids
 * travel as query parameters. The class keeps no state of its own, so each call stands alone and
 * none needs another to run first.
 */
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Common.Helpers;
using BRARENEX.Web.Models.ActiveDirectory;
using BRARENEX.Web.Models.ExchangeServer;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Resources.Controllers;

namespace BRARENEX.Web.Common.ServiceClients
{
    public class ActiveDirectoryServiceClient : ServiceClientBase
    {
        public OrganizationalUnitListModel GetChildOrganizationalUnits(ExchangeSettingsModel exchangeSettingsModel, string parentOu)
        {
            // Posts the Exchange settings as the body to the FetchSubOu action, with the parent OU
            // as the ParentOu query value.
            var model = PostResponse<OrganizationalUnitListModel>(string.Format("{0}?ParentOu={1}", GetControllerAction<ActiveDirectoryController>(a => a.FetchSubOu()), parentOu), exchangeSettingsModel, ConstantSqlDbNames.InventoryDb);
            // The status code is not looked at here, so the caller gets the deserialized body
            // whatever the outcome.
            return model.GenericResult;
        }

        public StatusModel CheckAdConnectivity(ExchangeSettingsModel exchangeSettingsModel)
        {
            // Sends the same Exchange settings to the CheckAdConnectivity action and passes its
            // StatusModel body back unchanged.
            var result = PostResponse<StatusModel>(GetControllerAction<ActiveDirectoryController>(a => a.CheckAdConnectivity()), exchangeSettingsModel, ConstantSqlDbNames.InventoryDb);
            return result.GenericResult;
        }

        //Get sub organization units
        public OrganizationalUnitListModel GetSubOrganizationUnits(int organizationId)
        {
            // This overload sends no body, so the server receives only organizationId (in the
            // path). The overload below adds a selected parent OU to narrow the result.
            var subOrganizationUnits = GetResponse<OrganizationalUnitListModel>(string.Format("{0}/{1}", GetControllerAction<ActiveDirectoryController>(a => a.GetSubOrgUnits()), organizationId), ConstantSqlDbNames.InventoryDb);
            return subOrganizationUnits.GenericResult;
        }

        //Get sub organization units against parent ou selected
        public OrganizationalUnitListModel GetSubOrganizationUnits(int organizationId, OrganizationalUnitModel organizationalUnitModel)
        {
            // Uses the same GetSubOrgUnits action as the overload above, but as a POST:
            // organizationId moves from the path to the query, and the selected OU model goes in
            // the body.
            var subOrganizationUnits = PostResponse<OrganizationalUnitListModel>(string.Format("{0}?organizationId={1}", GetControllerAction<ActiveDirectoryController>(a => a.GetSubOrgUnits()), organizationId), organizationalUnitModel, ConstantSqlDbNames.InventoryDb);
            return subOrganizationUnits.GenericResult;
        }

        public DomainControllerListModel GetActiveDirectoryDomainControllers(ActiveDirectorySettingsModel input)
        {
            // The settings model is posted as the body to the FetchSubOrgUnits action, and the
            // answer is read as a domain controller list.
            var model = PostResponse<DomainControllerListModel>(string.Format("{0}?Ad={1}", GetControllerAction<ActiveDirectoryController>(a => a.FetchSubOrgUnits()), input), input, ConstantSqlDbNames.InventoryDb);
            return model.GenericResult;
        }

        /// <summary>
        /// Unlike the lookups, SendStatus is given no database name, and the trust model goes in
        /// the body of a POST to AdTrustAdd.
        /// </summary>
        public ActiveDirectoryModel AddActiveDirectoryTrust(ActiveDirectoryModel adTrustModel)
        {
            // the back end sends no success flag: the outcome is the answer's status
            return SendStatus<ActiveDirectoryModel>(System.Net.Http.HttpMethod.Post, new HcUriBuilder(BaseUri, GetControllerAction<ActiveDirectoryController>(a => a.AdTrustAdd())), adTrustModel);
        }

        public ActiveDirectoryModel UpdateActiveDirectoryTrust(ActiveDirectoryModel adTrustModel)
        {
            // Mirrors AddActiveDirectoryTrust on the AdTrustUpdate action but as a PUT, so adding
            // and updating differ only in method and route.
            return SendStatus<ActiveDirectoryModel>(System.Net.Http.HttpMethod.Put, new HcUriBuilder(BaseUri, GetControllerAction<ActiveDirectoryController>(a => a.AdTrustUpdate())), adTrustModel);
        }

        public ActiveDirectoryListModel GetAllActiveDirectoryTrusts(ActiveDirectorySearchModel searchModel)
        {
            // the back end's trusts list reads the role and organization from the query
            var adTrusts = GetResponse<ActiveDirectoryListModel>(string.Format("{0}?ServerRoleId={1}&OrganizationId={2}", GetControllerAction<ActiveDirectoryController>(a => a.AdTrustsAllList()), searchModel.ServerRoleId, searchModel.OrganizationId), ConstantSqlDbNames.InventoryDb);
            return adTrusts.GenericResult;
        }

        public ActiveDirectoryModel GetActiveDirectoryTrustDetails(int adTrustId)
        {
            // The trust id goes in the query as activeDirectoryTrustId. The URI built by
            // HcUriBuilder from BaseUri is turned into a string with Uri.ToString and handed to
            // GetResponse.
            var adTrustEdit = GetResponse<ActiveDirectoryModel>(new HcUriBuilder(BaseUri, GetControllerAction<ActiveDirectoryController>(a => a.AdTrustDetails())).AddParameter("activeDirectoryTrustId", adTrustId).Uri.ToString(), ConstantSqlDbNames.InventoryDb);
            return adTrustEdit.GenericResult;
        }

        public StatusModel DeleteActiveDirectoryTrust(int adTrustId)
        {
            // a trust that organizations still use is refused (409)
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Delete, new HcUriBuilder(BaseUri, GetControllerAction<ActiveDirectoryController>(a => a.AdTrustDelete())).AddParameter("activeDirectoryTrustId", adTrustId));
        }

        public ActiveDirectoryTrustOrganizationListModel GetActiveDirectoryTrustOrganizations(int adTrustId)
        {
            // Same query pattern as GetActiveDirectoryTrustDetails, with the trust id as
            // activeDirectoryTrustId, and the answer is read as an
            // ActiveDirectoryTrustOrganizationListModel.
            var adTrustOrganizations = GetResponse<ActiveDirectoryTrustOrganizationListModel>(new HcUriBuilder(BaseUri, GetControllerAction<ActiveDirectoryController>(a => a.AdTrustOrganizations())).AddParameter("activeDirectoryTrustId", adTrustId).Uri.ToString(), ConstantSqlDbNames.InventoryDb);
            return adTrustOrganizations.GenericResult;
        }

        public StatusModel AddRemoveTrustOrganizations(ActiveDirectoryTrustOrganizationListModel adTrustModel)
        {
            // One POST carries the whole organization list in the body, and the trust id in the
            // query is read from that same model, so the model must have ActiveDirectoryTrustId
            // set before the call.
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Post, new HcUriBuilder(BaseUri, GetControllerAction<ActiveDirectoryController>(a => a.AdTrustOrgsAssign())).AddParameter("activeDirectoryTrustId", adTrustModel.ActiveDirectoryTrustId), adTrustModel);
        }

        /// <summary>
        /// SearchName takes precedence over SystemName, and an empty value is sent when both are
        /// null. HttpUtility.UrlEncode turns a space into a plus, so "web one" goes out as
        /// SystemName=web+one.
        /// </summary>
        public ActiveDirectoryOrganizationsModel GetActiveDirectoryOrganizations(ActiveDirectoryOrganizationSearchModel model)
        {
            // the back end's organizations search reads the page and the name sought from the query
            var adOrganizations = GetResponse<ActiveDirectoryOrganizationsModel>(string.Format("{0}?CurrentPage={1}&PageSize={2}&SystemName={3}", GetControllerAction<ActiveDirectoryController>(a => a.AdTrustOrgsAllList()), model.CurrentPage, model.PageSize, System.Web.HttpUtility.UrlEncode(model.SearchName ?? model.SystemName ?? string.Empty)), ConstantSqlDbNames.InventoryDb);
            return adOrganizations.GenericResult;
        }

        //OrganizationUnit
        public ActiveDirectorySubOuModel AddActiveDirectorySubOu(ActiveDirectorySubOuModel input)
        {
            // The OU is created through the AdCreateOrg action (the organization's id in its
            // path); the outcome is the answer's status.
            return SendStatus<ActiveDirectorySubOuModel>(System.Net.Http.HttpMethod.Post, new HcUriBuilder(BaseUri, GetControllerAction<ActiveDirectoryController>(a => a.AdCreateOrg())).AddParameter("organizationId", input.OrganizationId), input);
        }

        public StatusModel DeleteActiveDirectorySubOu(int organizationId, string ouDn)
        {
            // the same route's DELETE, the sub-OU's distinguished name in the query
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Delete, new HcUriBuilder(BaseUri, GetControllerAction<ActiveDirectoryController>(a => a.AdCreateOrg())).AddParameter("organizationId", organizationId).AddParameter("ouDn", ouDn));
        }
    }
}
