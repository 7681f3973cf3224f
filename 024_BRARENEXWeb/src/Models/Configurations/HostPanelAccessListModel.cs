/*
 * Holds the state of an access-list view on top of what TemplateModel adds: a list of IP
 * addresses, a single IP address entry, a website, a limit, an access type and a flag. IpAddress
 * is the only property marked LocalizedRequired, and the others carry no attribute.
 */
namespace BRARENEX.Web.Models.Configurations
{
    using BRARENEX.Web.Attributes.Validation;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using BRARENEX.Web.Models.Shared;

    public class HostPanelAccessListModel: TemplateModel
    {
        List<string> _ipAddresses;
        string _ipAddress;
        string _website;
        int _limit;
        string _accessType;
        string _flag;

        /// <summary>
        /// The constructor leaves every field at its default, so IpAddresses and the strings start
        /// null and Limit starts at 0.
        /// </summary>
        public HostPanelAccessListModel()
        {
        }

        public List<string> IpAddresses {
            get
            {
                return _ipAddresses;
            }
            set
            {
                _ipAddresses = value;
            }
        }

        public string AccessType
        {
            get
            {
                return _accessType;
            }
            set
            {
                _accessType = value;
            }
        }

        /// <summary>
        /// The same attribute and arguments appear on HostPanelAccessModel.IpAddress, so both
        /// models treat the address field alike.
        /// </summary>
        [LocalizedRequired("ip-address", "JS6")]
        public string IpAddress
        {
            get
            {
                return _ipAddress;
            }
            set
            {
                _ipAddress = value;
            }
        }

        public int Limit
        {
            get
            {
                return _limit;
            }
            set
            {
                _limit = value;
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

        public string Flag
        {
            get
            {
                return _flag;
            }
            set
            {
                _flag = value;
            }
        }


    }
}
