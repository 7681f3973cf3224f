namespace BRARENEX.Workflow.Apis.Helpers
{
    /// <summary>
    /// Reads the free-text search of a list request.
    /// </summary>
    public static class SearchDtoHelper
    {
        /// <summary>
        /// The server role a search names ("serverrole:5", or "5"); false when it names none.
        /// </summary>
        public static bool GetServerRoleId(string freeSearch, out int serverRoleId)
        {
            serverRoleId = 0;
            if (string.IsNullOrWhiteSpace(freeSearch)) return false;
            var value = freeSearch.Substring(freeSearch.LastIndexOf(':') + 1).Trim();
            return int.TryParse(value, out serverRoleId) && serverRoleId > 0;
        }
    }
}
