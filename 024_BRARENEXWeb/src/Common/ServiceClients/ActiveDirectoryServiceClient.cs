using BRARENEX.Web.Common.Helpers;
using BRARENEX.Web.Models.ActiveDirectory;
using BRARENEX.Web.Models.ExchangeServer;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Resources.Controllers;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Every call targets the inventory database.
    /// </summary>
    public class ActiveDirectoryServiceClient : ServiceClientBase
    {
        public OrganizationalUnitListModel GetChildOrganizationalUnits(ExchangeSettingsModel exchangeSettingsModel, string parentOu)
        {
            // parentOu is inserted into the query as it is, without URL encoding, so characters
            // such as '&', '=' or ',' in an OU path change how the query is parsed.
            var model = PostResponse<OrganizationalUnitListModel>(string.Format("{0}?ParentOu={1}", GetControllerAction<ActiveDirectoryController>(a => a.FetchSubOu()), parentOu), exchangeSettingsModel, ConstantSqlDbNames.InventoryDb);
            return model.GenericResult;
        }

        public StatusModel CheckAdConnectivity(ExchangeSettingsModel exchangeSettingsModel)
        {
            var result = PostResponse<StatusModel>(GetControllerAction<ActiveDirectoryController>(a => a.CheckAdConnectivity()), exchangeSettingsModel, ConstantSqlDbNames.InventoryDb);
            return result.GenericResult;
        }

        //Get sub organization units
        public OrganizationalUnitListModel GetSubOrganizationUnits(int organizationId)
        {
            // This overload posts a null body, so the server receives only organizationId. The
            // overload below adds a selected parent OU to narrow the result.
            var subOrganizationUnits = PostResponse<OrganizationalUnitListModel>(string.Format("{0}?organizationId={1}", GetControllerAction<ActiveDirectoryController>(a => a.GetSubOrgUnits()), organizationId), null, ConstantSqlDbNames.InventoryDb);
            return subOrganizationUnits.GenericResult;
        }

        //Get sub organization units against parent ou selected
        public OrganizationalUnitListModel GetSubOrganizationUnits(int organizationId, OrganizationalUnitModel organizationalUnitModel)
        {
            var subOrganizationUnits = PostResponse<OrganizationalUnitListModel>(string.Format("{0}?organizationId={1}", GetControllerAction<ActiveDirectoryController>(a => a.GetSubOrgUnits()), organizationId), organizationalUnitModel, ConstantSqlDbNames.InventoryDb);
            return subOrganizationUnits.GenericResult;
        }

        public DomainControllerListModel GetActiveDirectoryDomainControllers(ActiveDirectorySettingsModel input)
        {
            // The Ad query value is the model formatted through string.Format, which by default
            // gives its ToString result, often the type name, and not its fields. The same model
            // is also sent in the body.
            var model = PostResponse<DomainControllerListModel>(string.Format("{0}?Ad={1}", GetControllerAction<ActiveDirectoryController>(a => a.FetchSubOrgUnits()), input), input, ConstantSqlDbNames.InventoryDb);
            return model.GenericResult;
        }

        public ActiveDirectoryModel AddActiveDirectoryTrust(ActiveDirectoryModel adTrustModel)
        {
            var adTrusts = PostResponse<ActiveDirectoryModel>(GetControllerAction<ActiveDirectoryController>(a => a.AdTrustAdd()), adTrustModel, ConstantSqlDbNames.InventoryDb);
            return adTrusts.GenericResult;
        }

        public ActiveDirectoryModel UpdateActiveDirectoryTrust(ActiveDirectoryModel adTrustModel)
        {
            var adTrusts = PostResponse<ActiveDirectoryModel>(GetControllerAction<ActiveDirectoryController>(a => a.AdTrustUpdate()), adTrustModel, ConstantSqlDbNames.InventoryDb);
            return adTrusts.GenericResult;
        }

        public ActiveDirectoryListModel GetAllActiveDirectoryTrusts(ActiveDirectorySearchModel searchModel)
        {
            var adTrusts = PostResponse<ActiveDirectoryListModel>(GetControllerAction<ActiveDirectoryController>(a => a.AdTrustsAllList()), searchModel, ConstantSqlDbNames.InventoryDb);
            return adTrusts.GenericResult;
        }

        public ActiveDirectoryModel GetActiveDirectoryTrustDetails(int adTrustId)
        {
            var adTrustEdit = GetResponse<ActiveDirectoryModel>(string.Format("{0}?adTrustId={1}", GetControllerAction<ActiveDirectoryController>(a => a.AdTrustDetails()), adTrustId), ConstantSqlDbNames.InventoryDb);
            return adTrustEdit.GenericResult;
        }

        public StatusModel DeleteActiveDirectoryTrust(int adTrustId)
        {
            var adTrustDetail = GetResponse<StatusModel>(string.Format("{0}?adTrustId={1}", GetControllerAction<ActiveDirectoryController>(a => a.AdTrustDelete()), adTrustId), ConstantSqlDbNames.InventoryDb);
            return adTrustDetail.GenericResult;
        }

        public ActiveDirectoryTrustOrganizationListModel GetActiveDirectoryTrustOrganizations(int adTrustId)
        {
            // The trust organisations are fetched with a GET by id, while assigning them below is
            // a POST of the whole list model.
            var adTrustOrganizations = GetResponse<ActiveDirectoryTrustOrganizationListModel>(string.Format("{0}?adTrustId={1}", GetControllerAction<ActiveDirectoryController>(a => a.AdTrustOrganizations()), adTrustId), ConstantSqlDbNames.InventoryDb);
            return adTrustOrganizations.GenericResult;
        }

        public StatusModel AddRemoveTrustOrganizations(ActiveDirectoryTrustOrganizationListModel adTrustModel)
        {
            // The full list model is posted in one call, which both adds and removes trust
            // organisations, so the list sent should hold the complete intended assignment.
            var result = PostResponse<StatusModel>(GetControllerAction<ActiveDirectoryController>(a => a.AdTrustOrgsAssign()), adTrustModel, ConstantSqlDbNames.InventoryDb);
            return result.GenericResult;
        }

        public ActiveDirectoryOrganizationsModel GetActiveDirectoryOrganizations(ActiveDirectoryOrganizationSearchModel model)
        {
            var adOrganizations = PostResponse<ActiveDirectoryOrganizationsModel>(GetControllerAction<ActiveDirectoryController>(a => a.AdTrustOrgsAllList()), model, ConstantSqlDbNames.InventoryDb);
            return adOrganizations.GenericResult;
        }

        //OrganizationUnit
        public ActiveDirectorySubOuModel AddActiveDirectorySubOu(ActiveDirectorySubOuModel input)
        {
            // The OU is created through the AdCreateOrg action, and the server returns the
            // resulting model.
            var model = PostResponse<ActiveDirectorySubOuModel>(GetControllerAction<ActiveDirectoryController>(a => a.AdCreateOrg()), input, ConstantSqlDbNames.InventoryDb);
            return model.GenericResult;
        }
    }
}
