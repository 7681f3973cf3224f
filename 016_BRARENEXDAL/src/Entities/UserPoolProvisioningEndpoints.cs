using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// The Skype pool endpoint a user is provisioned on: the pool, its SIP domain and the names the user has there.
    /// </summary>
    public class UserPoolProvisioningEndpoints : BusinessBaseObject
    {
        public int Id { get; set; }

        public string DisplayName { get; set; }

        public string SimpleName { get; set; }

        public string SipAddress { get; set; }

        public string PoolName { get; set; }

        public string SipDomain { get; set; }

        public string Version { get; set; }

        public string Domain { get; set; }
    }
}
