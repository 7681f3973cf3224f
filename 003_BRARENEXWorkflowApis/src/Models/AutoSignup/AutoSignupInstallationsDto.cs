/*
 * Wraps a list of AutoSignupDto entries and a TotalItems count on top of the StatusDto fields.
 * Newtonsoft.Json serializes the list only under the name Installations.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.AutoSignup
{
    public class AutoSignupInstallationsDto : StatusDto
    {
        /// <summary>
        /// Shared by Installations and Results, so setting either one replaces what both return.
        /// Null until one of them is set.
        /// </summary>
        private IList<AutoSignupDto> installations;

        public AutoSignupInstallationsDto()
        {
        }

        public IList<AutoSignupDto> Installations
        {
            get
            {
                return this.installations;
            }
            set
            {
                this.installations = value;
            }
        }

        /// <summary>
        /// The same list as Installations, under the name the transaction fills.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public IList<AutoSignupDto> Results
        {
            get { return this.installations; }
            set { this.installations = value; }
        }

        /// <summary>
        /// Set separately from the list. Nothing here ties it to Installations.Count.
        /// </summary>
        public int TotalItems { get; set; }
    }
}
