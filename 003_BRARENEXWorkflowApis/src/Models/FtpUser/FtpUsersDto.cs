/*
 * Wraps a list of FtpUserDto items with a TotalRecords count and the inherited StatusDto fields.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.FtpUser
{
    public class FtpUsersDto : StatusDto
    {
        public IList<FtpUserDto> FtpUsers { get; set; }
        public int TotalRecords { get; set; }
    }

}
