using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    /// <summary>
    /// TotalRecords counts all matches, while SkypeUsers holds one page.
    /// </summary>
    public class SkypeUserListDto : StatusDto
    {
        public IList<SkypeUserDto> SkypeUsers { get; set; }
        public int TotalRecords { get; set; }

        /// <summary>
        /// The page of users as the list route answers it: the page, the count of pages and of users, its users.
        /// </summary>
        public int CurrentPageIndex { get; set; }

        public int PageCount { get; set; }

        public int RecordCount { get; set; }

        public new List<SkypeUserDto> Result { get; set; } = new List<SkypeUserDto>();

        /// <summary>
        /// A page of users as the list answers it: the users, and the count of all users matching.
        /// </summary>
        public static implicit operator SkypeUserListDto(BRARENEX.DAL.Core.PagedList<SkypeUserDto> page)
        {
            return new SkypeUserListDto
            {
                SkypeUsers = page.Result,
                TotalRecords = page.RecordCount,
                CurrentPageIndex = page.CurrentPageIndex,
                PageCount = page.PageCount,
                RecordCount = page.RecordCount,
                Result = page.Result,
                IsSuccess = true
            };
        }
    }
}
