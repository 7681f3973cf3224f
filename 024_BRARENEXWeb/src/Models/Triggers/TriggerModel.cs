/*
 * Carries the data for a trigger form: its name, when it fires, the command it runs, the entity,
 * organization and server role it concerns, and administrator credentials, each kept in a private
 * backing field. TriggerName, Administrator and Password carry localized required checks keyed
 * under add-trigger, and Password is hinted to render as a password editor. TriggerAtDisplay
 * reduces TriggerAt to one of two labels. A private Caption delegate is primed with a modal title
 * key the first time it is read.
 */
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Attributes.Validation;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Triggers
{
    public class TriggerModel : TemplateModel
    {
        public TriggerModel()
        {

        }

        // Modal caption
        private CaptionDelegate _Caption;
        private int TriggerIdValue;
        private string TriggerNameValue;
        private string TriggerAtValue;
        private string CommandValue;
        private int TriggerEntityIdValue;
        private int OrganizationIdValue;
        private int ServerRoleIdValue;
        private string AdministratorValue;
        private string PasswordValue;
        private bool IsForAllOrganizationValue;
        private string EntityNameValue;

        /// <summary>
        /// The delegate is built lazily. The first read takes CaptionInstance and calls it once
        /// with the add-trigger title key before returning it, and later reads return the stored
        /// delegate without calling it. Assigning a non-null value skips that priming, and
        /// assigning null makes the next read prime again.
        /// </summary>
        private CaptionDelegate Caption
        {
            get
            {
                if (_Caption == null)
                {
                    _Caption = CaptionInstance;
                    _Caption("add-trigger", "Modal-Title-Add");
                }

                return _Caption;
            }
            set { _Caption = value; }
        }

        // Fields
        public int TriggerId
        {
            get { return TriggerIdValue; }
            set { TriggerIdValue = value; }
        }

        [LocalizedRequired("add-trigger", "JS1")]
        public string TriggerName
        {
            get { return TriggerNameValue; }
            set { TriggerNameValue = value; }
        }

        public string TriggerAt
        {
            get { return TriggerAtValue; }
            set { TriggerAtValue = value; }
        }

        public string Command
        {
            get { return CommandValue; }
            set { CommandValue = value; }
        }

        public int TriggerEntityId
        {
            get { return TriggerEntityIdValue; }
            set { TriggerEntityIdValue = value; }
        }


        public int OrganizationId
        {
            get { return OrganizationIdValue; }
            set { OrganizationIdValue = value; }
        }

        public int ServerRoleId
        {
            get { return ServerRoleIdValue; }
            set { ServerRoleIdValue = value; }
        }

        [LocalizedRequired("add-trigger", "JS3")]
        public string Administrator
        {
            get { return AdministratorValue; }
            set { AdministratorValue = value; }
        }

        [LocalizedRequired("add-trigger", "JS4")]
        [UIHint("Password")]
        public string Password
        {
            get { return PasswordValue; }
            set { PasswordValue = value; }
        }

        public bool IsForAllOrganization
        {
            get { return IsForAllOrganizationValue; }
            set { IsForAllOrganizationValue = value; }
        }

        public string EntityName
        {
            get { return EntityNameValue; }
            set { EntityNameValue = value; }
        }

        /// <summary>
        /// Only an exact, case-sensitive match on Server Creation keeps that label. Every other
        /// value, including null, empty or server creation in lower case, shows Network/Internet.
        /// </summary>
        public string TriggerAtDisplay
        {
            get
            {
                return TriggerAt == "Server Creation" ? "Server Creation" : "Network/Internet";
            }
        }

        /// <summary>
        /// The tags of the trigger's entity that its command may hold.
        /// </summary>
        public System.Collections.Generic.IList<TriggerTagModel> TriggerTags { get; set; }
    }
}
