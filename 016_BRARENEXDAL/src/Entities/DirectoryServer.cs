using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// The directory the panel keeps its objects in: its name (the company prefix), its address
    /// (an LDAP URI whose host is the base DN and whose path is the base OU) and the account it is
    /// managed with.
    /// </summary>
    public class DirectoryServer : BusinessBaseObject
    {
        public int DirectoryServerId { get; set; }

        public string Name { get; set; }

        public string ServerIp { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }
    }
}
