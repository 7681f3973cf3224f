/*
 * Represents one host panel access entry with its numeric id, IP address, limit and access type,
 * alongside whatever TemplateModel provides. Only IpAddress carries LocalizedRequired, and the
 * other properties keep their defaults when nothing sets them.
 */
namespace BRARENEX.Web.Models.Configurations
{
    using BRARENEX.Web.Attributes.Validation;
    using System.ComponentModel.DataAnnotations;
    using BRARENEX.Web.Models.Shared;


    public class HostPanelAccessModel : TemplateModel
    {

        int _hostPanelAccessId;
        string _ipAddress;
        int _limit;
        string _accessType;

        /// <summary>
        /// A newly constructed instance holds 0 here until a value is assigned.
        /// </summary>
        public int HostPanelAccessId
        {
            get
            {
                return _hostPanelAccessId;
            }
            set
            {
                _hostPanelAccessId = value;
            }
        }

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

        /// <summary>
        /// Limit is an int with no range attribute, so any value, negatives included, is accepted
        /// by this class.
        /// </summary>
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
    }
}
