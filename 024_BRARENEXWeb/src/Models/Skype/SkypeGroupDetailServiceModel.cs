using System.Collections.Generic;

namespace BRARENEX.Web.Models.Skype
{
    /// <summary>
    /// A response group as the back end takes and gives it: the form's fields with the organization's Skype
    /// servers, which an add needs.
    /// </summary>
    public class SkypeGroupDetailServiceModel : SkypeGroupModel
    {
        public int SkypeGroupId { get; set; }
        public List<SkypeGroupServerModel> SkypeServersList { get; set; }
    }

    /// <summary>
    /// A Skype for Business server a response group is made on.
    /// </summary>
    public class SkypeGroupServerModel
    {
        public int OrganizationId { get; set; }
        public string ServerName { get; set; }
        public string Ip { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
    }
}
