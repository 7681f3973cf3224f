/*
 * Wraps a list of Active Directory users together with the result fields inherited from StatusDto.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    public class ActiveDirectoryUsersListDto : StatusDto
    {
        public IList<ActiveDirectoryUserDto> Users { get; set; }

    }
}
