using System;
using System.Data;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// Summary description for MailSettings.
    /// </summary>
    public class MailSettings : BusinessBaseObject
    {
        public MailSettings()
        {
        }

        /// <summary>
        /// Filled from a row a procedure returned, column by column.
        /// </summary>
        public MailSettings(IDataRecord record)
        {
            MapRecord(record);
        }

        private String _flag;

        #region " Public Members "

        public int TemplateId
        {
            get;
            set;
        }

        /// <summary>
        /// This is a nullable  property.
        /// </summary>
        public string TemplateName
        {
            get;
            set;
        }

        /// <summary>
        /// This is a nullable  property.
        /// </summary>
        public string TemplateSystemName
        {
            get;
            set;
        }

        /// <summary>
        /// SendMailToAllUsers and SendMailToMe are separate flags, and both can be true at the same
        /// time.
        /// </summary>
        public bool SendMailToAllUsers
        {
            get;
            set;
        }

        public bool SendMailToMe
        {
            get;
            set;
        }

        public bool DefaultOn
        {
            get;
            set;
        }


        /// <summary>
        /// Property for Flag
        /// </summary>
        public string Flag
        {
            // The explicit _flag field adds no logic, so Flag reads and writes exactly like the
            // auto-properties.
            get
            {
                return _flag;
            }

            set
            {
                _flag = value;
            }
        }

        /// <summary>
        /// This is a nullable  property.
        /// </summary>
        public string CCTo
        {
            // CCTo can be null, so check it before adding a copy recipient.
            get;
            set;
        }

        public int UserId
        {
            get;
            set;
        }

        /// <summary>
        /// ToThisUser is an int, unlike the bool recipient flags, so it holds a number rather than
        /// an on/off choice.
        /// </summary>
        public int ToThisUser
        {
            get;
            set;
        }

        #endregion

        public int CrBy { get; set; }
        public string DisplayName { get; set; }
        public int Id { get; set; }
        public string SMTPPassword { get; set; }
        public string SMTPPort { get; set; }
        public string SMTPServer { get; set; }
        public string SMTPUsername { get; set; }

        #region " Base Method Implementations "

        /// <summary>
        /// To Map Properties 
        /// </summary>
        /// <param name="row">row - DataRow </param>
        /// <returns>bool</returns>
        public override bool MapData(DataRow row)
        {

            return true;
        }

        #endregion
    }
}
