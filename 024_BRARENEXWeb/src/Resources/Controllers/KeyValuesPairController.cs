namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's key pairs (KeyValuePairVerificationController, prefix
    /// "keyvaluepair").
    /// </summary>
    public static class KeyValuesPairController
    {
        public const string GetAllKeyValuePairs = "keyvaluepair";
        public const string CreateKeyValuePair = "keyvaluepair";
    }
}
