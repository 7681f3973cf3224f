/*
 * Holds a name, a path and a role name as plain strings. Unlike the other models here, its setters
 * only store the value and record no change messages.
 */
namespace BRARENEX.Web.Models.ExchangeServer
{
    public class OrganizationalUnitModel
    {
        private string _name;
        private string _path;
        private string _roleName;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Path
        {
            get { return _path; }
            set { _path = value; }
        }

        public string RoleName
        {
            get { return _roleName; }
            set { _roleName = value; }
        }
    }
}
