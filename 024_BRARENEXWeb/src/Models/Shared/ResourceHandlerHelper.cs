namespace BRARENEX.Web.Models.Shared
{
    /// <summary>
    /// The answers of the pages' delete actions.
    /// </summary>
    public static class ResourceHandlerHelper
    {
        /// <summary>
        /// The answer for a deleted resource (or one that could not be deleted: hasError), with the message given or
        /// the usual one; isWarning keeps the resource's row shown.
        /// </summary>
        public static ResourceHandler ResourceMessageFormatForDelete(bool hasError, int resourceId, bool isWarning, string message)
        {
            return new ResourceHandler
            {
                IsSuccess = !hasError && !isWarning,
                ResourceId = resourceId,
                Message = message ?? (hasError ? "The record could not be deleted." : "The record has been deleted.")
            };
        }
    }
}
