/*
 * View model for a billing configuration page, holding the configuration and a list of display
 * rows. Each row has a name, a status, a message and its own list of properties. Each property
 * pairs a name and value with display hints: an action label, badge and image flags, an image path
 * and a script action.
 */
using System.Collections.Generic;
using System.Web;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Attributes.Validation;
namespace BRARENEX.Web.Models.BillingConfig
{
    public class BillingConfigViewModel : TemplateModel
    {
        /// <summary>
        /// One entry per displayed configuration row; nothing here keeps it in step with
        /// BillingConfig below.
        /// </summary>
        public IList<BillingConfigRowViewModel> Rows { get; set; }
        public BillingConfigModel BillingConfig { get; set; }
    }

    public class BillingConfigRowViewModel : TemplateModel
    {
        public string ConfigurationName { get; set; }

        public IList<BillingConfigPropertyViewModel> Properties { get; set; }

        public string Status { get; set; }

        public string Message { get; set; }
    }

    public class BillingConfigPropertyViewModel
    {
        public string PropertyName { get; set; }

        public string PrepertyValue { get; set; }

        public string ActionDisplayName { get; set; }

        /// <summary>
        /// Independent flags; both can be true at once, and no rule here makes ImagePath depend on
        /// IsImage.
        /// </summary>
        public bool IsBadge { get; set; }

        public bool IsImage { get; set; }

        public string ImagePath { get; set; }
        public string JSActoin { get; set; }

    }
}
