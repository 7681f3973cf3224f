/*
 * Carries one DNS record as four plain string properties with no validation or conversion;
 * DnsServerRole keeps a list of these.
 */
namespace BRARENEX.Workflow.Apis.Models.ServerRoles
{
    public class DnsRecord
    {
        private string _name;
        private string _data;
        /// <summary>
        /// Backs Preference; nothing here checks that it holds a number or that it fits the
        /// record's Type.
        /// </summary>
        private string _preferfence;
        private string _type;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Data
        {
            get { return _data; }
            set { _data = value; }
        }

        public string Preference
        {
            get { return _preferfence; }
            set { _preferfence = value; }
        }

        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
    }
}
