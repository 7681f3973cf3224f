/*
 * Bundles a user id with the list of name and value setting pairs sent for that user.
 */
using System.Collections.Generic;

namespace BRARENEX.Web.Models.Shared
{
    public class ConfigurationItemsInputModel
    {
        public int UserId { get; set; }
        public IList<ConfigurationItemInputModel> ConfigurationItems { get; set; }
    }
}
