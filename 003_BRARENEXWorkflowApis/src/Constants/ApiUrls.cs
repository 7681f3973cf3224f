namespace BRARENEX.Workflow.Apis.Constants
{
    /// <summary>
    /// The back end's route prefixes, used where a route's name is also a search key.
    /// </summary>
    public static class ApiUrls
    {
        public const string KeyValuePair = "keyvaluepair";
    }
}
