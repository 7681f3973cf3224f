namespace BRARENEX.Common.Constants
{
    /// <summary>
    /// The reason phrases the back end answers its key pairs' routes with.
    /// </summary>
    public static class GenericConstants
    {
        public const string KeyPairGetMessage = "Key pairs loaded";
        public const string KeyPairCreatedMessage = "Key pair created";
        public const string KeyValuePairNameExistsConstant = "A key pair of that name exists";
        public const string NoContentMessage = "No records found";
    }
}
