/*
 * Carries recipient address strings with a SubOuName; the constructor leaves RecipientsAddresses
 * null until a caller assigns it.
 */
using System.Collections.Generic;

namespace BRARENEX.Web.Models.ActiveDirectory
{
    public class GroupMembersModel
    {
        public GroupMembersModel()
        {
            //Nothing to do
        }

        public IList<string> RecipientsAddresses { get; set; }
        public string SubOuName { get; set; }
    }
}
