/*
 * Gathers the users of one bulk request with UsersNotCreated, which starts at zero;
 * ExchangeBulkUsers stays null until assigned.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    public class ExchangeBulkUserListDto : StatusDto
    {
        public int UsersNotCreated { get; set; }

        public ExchangeBulkUserListDto()
        {
            UsersNotCreated = default(int);
        }
        public IList<ExchangeBulkUserDto> ExchangeBulkUsers { get; set; }
    }
}
