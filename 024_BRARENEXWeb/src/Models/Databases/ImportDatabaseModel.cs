/*
 * Form model for importing a database, where most inputs carry LocalizedRequired attributes naming
 * a caption section and key for their validation messages. OwnerId, CreateForMe and UserName sit
 * on private backing fields rather than auto-properties.
 */
using BRARENEX.Web.Attributes.Validation;
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Shared;
using System.Web;

namespace BRARENEX.Web.Models.Databases
{
    public class ImportDatabaseModel:TemplateModel
    {
        #region Members
        private int __ownerId;
        private bool __createForMe;
        private string __name;
        #endregion

        #region Validation
        public int OwnerId
        {
            get
            {
                // Owner ids below 1 read back as 0, so an unset value and a negative value look
                // the same to callers.
                return (__ownerId >= 1) ? __ownerId : 0;
            }
            set
            {
                __ownerId = value;
            }
        }

        [LocalizedRequired("database", "JS4")]
        public string DatabaseName { get; set; }
       
        [LocalizedRequired("importdatabase", "JS4")]
        public string Provider { get; set; }
        /// <summary>
        /// Unlike its neighbours, carries no validation attribute.
        /// </summary>
        public string DatabaseUserName { get; set; }
        [LocalizedRequired("database", "JS3")]
        public int WebsiteId { get; set; }

        [LocalizedRequired("database", "JS3")]
        public string WebsiteName { get; set; }
        [LocalizedRequired("database", "JS5")]
        public string InstanceName { get; set; }
        [LocalizedRequired("importdatabase", "JS3")]
        public int ServerRoleId { get; set; }

        public bool CreateForMe {
            get
            {
                return __createForMe;
            }
            set {
                __createForMe = value;
            }
        }
        /// <summary>
        /// Whether UserName is demanded is tied to the CreateForMe property and the value "0", with
        /// the message key taken from the "database-users" section.
        /// </summary>
        [RequiredIf("CreateForMe", "0", "database-users", "JS7")]
        public string UserName
        {
            get
            {
                return __name;
            }
            set
            {
                __name = value;
            }
        }


        #endregion

    }
}
