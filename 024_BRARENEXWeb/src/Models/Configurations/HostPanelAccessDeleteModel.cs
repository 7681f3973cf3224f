/*
 * Plain data holder with a list of IP addresses, a website string and a clear-all flag, and no
 * logic beyond the constructor setting that flag.
 */
namespace BRARENEX.Web.Models.Configurations
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;


    public class HostPanelAccessDeleteModel
    {
        List<string> _ipAddresses;
        bool _clearAll;
        string _website; 

        public HostPanelAccessDeleteModel()
        {
            // ClearAll starts true, so a caller that fills only IpAddresses must set it to false
            // itself; a bool field would otherwise start false.
            _clearAll = true;
        }

        public List<string> IpAddresses
        {
            get
            {
                return _ipAddresses;
            }
            set
            {
                _ipAddresses = value;
            }
        }

        public bool ClearAll
        {
            get
            {
                return _clearAll;
            }
            set
            {
                _clearAll = value;
            }
        }

        public string Website
        {
            get
            {
                return _website;
            }
            set
            {
                _website = value;
            }
        }
    }
}
