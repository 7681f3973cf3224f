using System.Collections.Generic;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Skype
{
    /// <summary>
    /// The back end's answer to a change of a Skype user: its outcome (from the answer's status), the reason of a
    /// refusal, and the refused fields' messages when it names them.
    /// </summary>
    public class SkypeUserResponse : StatusModel
    {
        public ResultType ResultType
        {
            get { return IsSuccess ? ResultType.Success : ResultType.Failure; }
        }

        public string Message
        {
            get { return ErrorDesc ?? ErrorCode; }
        }

        public IList<string> ModelErrors { get; set; }
    }

    /// <summary>
    /// The users of a bulk file as the back end judged them (SkypeBulkUserModel.IsErrorExists for each it refused).
    /// </summary>
    public class SkypeBulkUserListResponse : StatusModel
    {
        public IList<SkypeBulkUserModel> SkypeBulkUsersList { get; set; }
    }
}
