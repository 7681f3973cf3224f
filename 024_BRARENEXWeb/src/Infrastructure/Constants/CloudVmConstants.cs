namespace BRARENEX.Web.Infrastructure.Constants
{
    /// <summary>
    /// Keys of the values the cloud machine pages keep for the next request (TempData).
    /// </summary>
    public static class SessionKeys
    {
        public const string VmSummary = "VmSummary";
        public const string ServerPermanentlyDelete = "ServerPermanentlyDelete";
        public const string CurrentPageState = "CurrentPageState";
        public const string TransferCloudVmModel = "TransferCloudVmModel";
        public const string CloudNotifications = "CloudNotifications";
    }

    /// <summary>
    /// The states a machine's snapshot page can be in.
    /// </summary>
    public static class VmSessionKeys
    {
        public const string Remaining = "Remaining";
    }

    /// <summary>
    /// Names of the panel's actions the cloud machine pages link to.
    /// </summary>
    public static class ActionsName
    {
        public const string Index = "Index";
        public const string FetchPassword = "FetchPassword";
        public const string VirtualMachineDashboard = "VirtualMachineDashboard";
    }

    /// <summary>
    /// Names of the panel's controllers the cloud machine pages link to.
    /// </summary>
    public static class ControllerName
    {
        public const string AmazonVm = "AmazonVm";
    }

    /// <summary>
    /// Css classes of a link's image.
    /// </summary>
    public static class ImageCssClass
    {
        public const string Download = "glyphicon glyphicon-download";
    }

    /// <summary>
    /// Keys of a request's route values.
    /// </summary>
    public static class RouteDataKeys
    {
        public const string Area = "area";
        public const string Controller = "controller";
    }

    /// <summary>
    /// Units of the sizes grids show.
    /// </summary>
    public static class GridConstants
    {
        public const double GBCalculation = 1024d * 1024d * 1024d;
    }

    /// <summary>
    /// Names of the quota resources of a cloud machine.
    /// </summary>
    public static class LibraryResource
    {
        public const string CloudMemory = "CloudMemory";
    }

    /// <summary>
    /// Ids the cloud machine pages name: the role of the Amazon provider (roles row 12, "Amazon").
    /// </summary>
    public static class IntegerConstants
    {
        public const int AmazonAWS = 12;
    }

    /// <summary>
    /// Keys of the panel's key/value settings the cloud machine pages read.
    /// </summary>
    public static class KeyValuePairConfigKeys
    {
        public const string InternetSnapShotLimit = "InternetSnapShotLimit";
    }

    /// <summary>
    /// The states of a machine that has been transferred away (no longer shown as the user's).
    /// </summary>
    public static class TransferCloudConstants
    {
        public static readonly string[] TransferredStates = { "TRANSFERRED", "TRANSFERRING" };
    }

    /// <summary>
    /// File kinds the cloud machine pages take.
    /// </summary>
    public static class ConstantHelper
    {
        public const string PemExtension = ".pem";
    }
}
