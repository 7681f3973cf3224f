/*
 * Shapes a user and website report. The outer DTO holds two totals, a record total and a list of
 * users, and each user holds a list of website name and root path pairs.
 */
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Shared
{
    public class UsersWebsitesStatsDto:StatusDto
    {
        /// <summary>
        /// Websites of the users, all and those whose users are inactive.
        /// </summary>
        public int TotalWebsitesUsersCount { get; set; }
        public int TotalWebsitesUsersInActiveCount { get; set; }

        public UsersWebsitesStatsDto()
        {
           
        }
        /// <summary>
        /// The empty constructor does not create this list, so it stays null until it is assigned.
        /// </summary>
        public List<WebsitesStatsUserDto> Users { get; set; }
        public int TotalRecords { get; set; }
    }

    public class WebsitesStatsUserDto:StatusDto
    {
        public string UserName { get; set; }
        public List<WebsiteStatesDto> Websites { get; set; } 
    }

    public class WebsiteStatesDto
    {
        public string WebsiteName { get; set; }
        public string RootPath { get; set; }
    }
}
