
namespace BRARENEX.Provisioning.Endpoints.Linux
{
    /// <summary>
    /// An immutable name and value pair for building a remote command. The fields are readonly and
    /// set only in the constructors, so a parameter can be shared across commands without copying.
    /// </summary>
    public class PacketParam
    {
        #region Class Variables

        private readonly string _name;
        private readonly string _value;
        private readonly bool _caseSensitive;

        #endregion

        #region Class Properties
        /// <summary>
        /// Gets Name of the Param. i.e PemCertificateFileName
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Gets Value of the Param. i.e my.domain.com.pem
        /// </summary>
        public string Value
        {
            get { return _value; }
        }

        /// <summary>
        /// Gets a Flag for Case Sensitive value. default is false.
        /// </summary>
        public bool CaseSensitive
        {
            get { return _caseSensitive; }
        }

        #endregion

        #region Class Constructors

        /// <summary>
        /// Constructor. 
        /// Initializes the Param 
        /// with specified name, value and case sensitive.
        /// </summary>
        /// <param name="name">Name of the Param. i.e PemCertificateFileName</param>
        /// <param name="value">Value of the Param. i.e my.domain.com.pem</param>
        /// <param name="caseSensitive">Case sensitive or not</param>
        public PacketParam(string name, string value, bool caseSensitive)
        {
            // Name and value are stored as given; null or empty strings are not rejected here.
            _name = name;
            _value = value;
            _caseSensitive = caseSensitive;
        }

        /// <summary>
        /// Constructor
        /// Initializes the Param 
        /// with specified name and value however Case Sensitive 
        /// is false.
        /// </summary>
        /// <param name="name">Name of the Param. i.e PemCertificateFileName</param>
        /// <param name="value">Value of the Param. i.e my.domain.com.pem</param>
        public PacketParam(string name, string value)
        {
            // Same as the three-argument constructor with caseSensitive set to false.
            _name = name;
            _value = value;
            _caseSensitive = false;
        }

        #endregion
    }
}
