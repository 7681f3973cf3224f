/*
 * Wraps a list of users with shared status fields; TotalRecords is set separately from the list's
 * own count.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.User
{
    public class UsersDto : StatusDto {
        public IList<UserDto> Users { get; set; }
        public int TotalRecords { get; set; }
    }
}
