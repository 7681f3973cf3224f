using BRARENEX.Workflow.Apis.Attributes.Validation;
using BRARENEX.Workflow.Apis.Models.Shared;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.CustomMenu
{
    /// <summary>
    /// Custom menu entry shown in the panel. Validation runs through data annotations before the
    /// object is used.
    /// </summary>
    public class CustomMenuDto : StatusDto
    {
        public int MenuItemId { get; set; }
        [Required]
        public string DisplayName { get; set; }
        [Required]
        [HcUrl]
        public string Url { get; set; }
        public int ParentMenuItemId { get; set; }
        public bool IsMain { get; set; }
        public string VisibleToUsers { get; set; }
        [HcUrl]
        public string IconPath { get; set; }
        public int AddedBy { get; set; }
        public bool PostHCCredentials { get; set; }
        /// <summary>
        /// UserNameVar and UserPasswordVar become required only when PostHCCredentials is true;
        /// they name the form fields the panel credentials are posted to on the linked page.
        /// </summary>
        [RequiredIf("PostHCCredentials", Operator.EqualTo, true, ErrorMessageResourceType = typeof(MsgResource), ErrorMessageResourceName = "UserNameVarError")]
        public string UserNameVar { get; set; }
        [RequiredIf("PostHCCredentials", Operator.EqualTo, true, ErrorMessageResourceType = typeof(MsgResource), ErrorMessageResourceName = "UserPasswordVarError")]
        public string UserPasswordVar { get; set; }
        public DateTime DateAdded { get; set; }
        public bool MyUsers { get; set; }
        public bool AllUsers { get; set; }


        /// <summary>
        /// Required even for entries where IsMain is true, so callers must always send a value.
        /// </summary>
        [Required]
        public string ParentMenuItemName { get; set; }
        /// <summary>
        /// Excluded from serialization, so it must be set on the server side.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        public int OwnerId { get; set; }
    }
}
