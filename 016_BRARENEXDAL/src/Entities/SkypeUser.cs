using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A Skype user.
    /// </summary>
    public class SkypeUser : BusinessBaseObject
    {
        public int SkypeUserId { get; set; }

        public string SipAddress { get; set; }

        public int ServerRoleId { get; set; }
    }
}
