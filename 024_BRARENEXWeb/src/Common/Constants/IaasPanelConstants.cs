namespace BRARENEX.Web.Common.Constants
{
    /// <summary>
    /// Names of the panel's controllers the IaaS pages redirect to.
    /// </summary>
    public static class ControllerConstants
    {
        public const string Iaas = "Iaas";
        public const string Invoice = "Invoice";
    }

    /// <summary>
    /// Names of the IaaS actions the pages redirect to.
    /// </summary>
    public static class ServerActions
    {
        public const string AddIaasConfigs = "AddIaasConfigs";
        public const string AddAwsCloudConfig = "AddAwsCloudConfig";
        public const string AddIaasOSTemplateConfigs = "AddIaasOSTemplateConfigs";
        public const string IaasBucketConfigIndex = "IaasBucketConfigIndex";
        public const string ListGenerateManualInvoice = "ListGenerateManualInvoice";
    }

    /// <summary>
    /// Names of the IaaS list views the actions render.
    /// </summary>
    public static class ViewConstants
    {
        public const string AddIaasBackBillConfigAsp = "ListIaasBucketConfigs";
        public const string ListIaasBucketBillingAsp = "ListIaasBucketBilling";
    }

    /// <summary>
    /// The HTTP status codes the service clients answer with.
    /// </summary>
    public static class StatusCodes
    {
        public const int E200 = 200;

        /// <summary>
        /// The entity is in use and can't be deleted.
        /// </summary>
        public const int E421 = 421;
    }

    /// <summary>
    /// Keys of the values kept for the next page.
    /// </summary>
    public static class TempDataConstants
    {
        public const string Alert = "Alert";
    }

    /// <summary>
    /// Keys of the values kept in the session.
    /// </summary>
    public static class BrowserConstants
    {
        public const string UserSession = "UserIdentity";
    }

    /// <summary>
    /// The role names the back end's invoice routes take.
    /// </summary>
    public static class RoleCodes
    {
        public const string Admin = "Admin";
    }

    /// <summary>
    /// The alerts of an action on an entity: {0} the entity, {1} what was done (an ActivityMode).
    /// </summary>
    public static class ActivityMessage
    {
        public const string ActivitySuccess = "{0}: {1} successfully.";
        public const string ActivityFail = "{0}: could not be {1}.";
    }

    /// <summary>
    /// Messages of the entities' alerts.
    /// </summary>
    public static class EntityMessages
    {
        public const string BucketConfigAlreadyUsed = "The bucket configuration is in use and can't be deleted.";
    }
}
