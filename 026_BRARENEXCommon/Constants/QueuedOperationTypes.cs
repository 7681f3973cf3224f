namespace BRARENEX.Common.Constants
{
    /// <summary>
    /// What a queued operation does (its OperationName).
    /// </summary>
    public static class OperationTypes
    {
        public const string Create = "Create";
        public const string Update = "Update";
        public const string Delete = "Delete";
    }

    /// <summary>
    /// The kind of object a queued operation is about (its SourceName).
    /// </summary>
    public static class RequestTypes
    {
        public const string PublicFolder = "PublicFolder";
    }
}
