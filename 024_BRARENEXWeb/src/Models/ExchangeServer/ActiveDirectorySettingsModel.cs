/*
 * Holds five strings: a server address, an administrator account name, that account's password, a
 * domain controller and a root organizational unit path. Each is kept in a private field and
 * returned exactly as it was set. No setter checks, trims or records changes, so a null or empty
 * value is stored as is, and any validation must happen wherever the model is filled.
 */
namespace BRARENEX.Web.Models.ExchangeServer
{
    public class ActiveDirectorySettingsModel
    {

        private string _serverIp;
        private string _activeDirectoryAdmin;
        private string _password;
        private string _domainController;
        private string _rootOrganizationalUnit;

        public string ServerIp
        {
            get
            {
                return
                    _serverIp;
            }
            set
            {
                _serverIp = value;
            }
        }

        public string ADAdmin
        {
            get
            {
                return
                    _activeDirectoryAdmin;
            }
            set
            {
                _activeDirectoryAdmin = value;
            }
        }

        public string ADAdminPassword
        {
            get
            {
                return
                    _password;
            }
            set
            {
                _password = value;
            }
        }

        public string DomainController
        {
            get
            {
                return
                    _domainController;
            }
            set
            {
                _domainController = value;
            }
        }

        /// <summary>
        /// Backed by _rootOrganizationalUnit. The property name adds "Path", but the value is never
        /// parsed or checked as a path.
        /// </summary>
        public string RootOrganizationalUnitPath
        {
            get
            {
                return
                    _rootOrganizationalUnit;
            }
            set
            {
                _rootOrganizationalUnit = value;
            }
        }
    }
}
