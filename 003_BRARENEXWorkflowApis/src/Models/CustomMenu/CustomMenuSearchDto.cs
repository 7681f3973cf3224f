/*
 * Search request for custom menus with two user ids; ApiUserId is marked to be left out of
 * data-contract serialization.
 */
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;
namespace BRARENEX.Workflow.Apis.Models.CustomMenu
{
    public class CustomMenuSearchDto : StatusDto
    {
        [IgnoreDataMember]
        public int ApiUserId
        {
            get;
            set;
        }

        public int UserId
        {
            get;
            set;
        }
    }
}
