using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public static class ExchangePublicFolderDtoExtensions
    {
        /// <summary>
        /// The route's input for the folder of the route's id: its PublicFolderId, or for a
        /// recipient DTO its RecipientId, set to the id.
        /// </summary>
        public static T ToEntity<T>(this T input, int publicFolderId) where T : StatusDto
        {
            var id = typeof(T).GetProperty("PublicFolderId") ?? typeof(T).GetProperty("RecipientId");
            id.SetValue(input, publicFolderId);
            return input;
        }

        /// <summary>
        /// True when no folder was found (none, or id 0).
        /// </summary>
        public static bool IsValueZero(this ExchangePublicFolderDto folder)
        {
            return folder == null || folder.PublicFolderId == 0;
        }
    }
}
