namespace BRARENEX.Workflow.Apis.Models.Shared
{
    /// <summary>
    /// The codes and messages of an <see cref="ErrorDto"/>.
    /// </summary>
    public static class HttpErrorCodes
    {
        public const string ENTITY_ALREADY_EXISTS_ERROR_CODE = "ENTITY_ALREADY_EXISTS";

        public const string ENTITY_ASSOCIATION_ERROR_CODE = "ENTITY_ASSOCIATION";

        public const string RESPONSE_QUEUE_NAME_ALREADY_EXISTS = "A response queue of this name already exists.";

        public const string CAN_NOT_BE_CREATED = "It can not be created.";

        public const string CAN_NOT_BE_UPDATED = "It can not be updated.";

        public const string CAN_NOT_BE_DELETED = "It can not be deleted.";
    }

    /// <summary>
    /// The outcome texts of a <see cref="StatusDto"/>'s Status.
    /// </summary>
    public static class HttpStatusCodes
    {
        public const string SUCCESS = BRARENEX.Workflow.Apis.Resources.StatusCodes.Success;
    }
}
