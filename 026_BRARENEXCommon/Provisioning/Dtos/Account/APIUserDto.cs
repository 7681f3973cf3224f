using System;

namespace BRARENEX.Common.Provisioning.Dtos.Account
{
    /// <summary>
    /// The API account an organization is made with: its key and secret, and the account above it.
    /// </summary>
    public class APIUserDto
    {
        public Guid APIUserKey { get; set; }

        public string APIUserSecret { get; set; }

        public int? ParentAPIUserID { get; set; }
    }
}
