namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's composite resources (CResourceController, prefix
    /// "composite-resources"). A {placeholder} is filled by the client's parameter of that name.
    /// </summary>
    public static class CResourceController
    {
        public const string AddCResource = "composite-resources";
        public const string UpdateCResource = "composite-resources/{cResourceId}";
        public const string DeleteCResource = "composite-resources/{cResourceId}";
        public const string GetCResourceDetail = "composite-resources/{cResourceId}";
        public const string GetAllCResources = "composite-resources";
    }
}
