/*
 * Carries a menu item's editable fields through a form and its validation. Plain properties over
 * private fields hold the values, and attributes tie DisplayName, Url and ParentMenuItemName to
 * required checks. UserNameVar and UserPasswordVar get checks that depend on PostHCCredentials.
 * Several fields start non-default (IsMain, PostHCCredentials, MyUsers and AllUsers all true),
 * which shapes what a blank new-item form shows and which checks apply. UrlTrimmed and IsMainMsg
 * are read-only values computed from the stored fields.
 */
using BRARENEX.Web.Attributes;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Common;
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Shared;
using System.Web.Mvc;

namespace BRARENEX.Web.Models.CustomMenu
{
    public class CustomMenuModel : TemplateModel
    {
        private int _MenuItemId;

        public int MenuItemId 
        { 
            get 
            { 
                return this._MenuItemId; 
            } 
            set 
            { 
                this._MenuItemId = value; 
            } 
        }

        private string _DisplayName;

        /// <summary>
        /// The attribute gets a resource group and key for its message; the same group is used by
        /// every validation attribute on this model.
        /// </summary>
        [LocalizedRequired("menuitem-manager", "JS3")]
        public string DisplayName
        {
            get
            {
                return this._DisplayName;
            }
            set
            {
                this._DisplayName = value;
            }
        }

        private string _Url;

        [LocalizedRequired("menuitem-manager", "JS7")]
        public string Url
        {
            get
            {
                return this._Url;
            }
            set
            {
                this._Url = value;
            }
        }

        private string _IconPath;

        public string IconPath
        {
            get
            {
                return this._IconPath;
            }
            set
            {
                this._IconPath = value;
            }
        }

        /// <summary>
        /// Recomputed from _Url on each read via Utilities.Trim with 63, a larger limit than the 31
        /// the detail model uses.
        /// </summary>
        public string UrlTrimmed
        {
            get
            {
                return Utilities.Trim(this._Url, 63);
            }
        }

        private CaptionDelegate _captionDelegate;
        private CaptionDelegate _CaptionDelegate
        {
            get
            {
                return this._captionDelegate;
            }
            set
            {
                this._captionDelegate = value;
            }
        }

        private int _ParentMenuItemId;

        public int ParentMenuItemId
        {
            get
            {
                return this._ParentMenuItemId;
            }
            set
            {
                this._ParentMenuItemId = value;
            }
        }

        /// <summary>
        /// Starts true, so a freshly built model is treated as a main item until the form or caller
        /// sets otherwise.
        /// </summary>
        private bool _IsMain = true;

        public bool IsMain
        {
            get
            {
                return this._IsMain;
            }
            set
            {
                this._IsMain = value;
            }
        }

        /// <summary>
        /// Maps the flag to a string in reverse: IsMain true gives "0" and IsMain false gives "1".
        /// </summary>
        public string IsMainMsg
        {
            get
            {
                return this._IsMain ? "0" : "1";
            }
        }

        /// <summary>
        /// Stored as a string here, whereas CustomMenuDetailModel keeps it as an int.
        /// </summary>
        private string _VisibleToUsers;

        public string VisibleToUsers
        {
            get
            {
                return this._VisibleToUsers;
            }
            set
            {
                this._VisibleToUsers = value;
            }
        }

        /// <summary>
        /// Starts true, and the RequiredIf attributes below name this property with the value true
        /// as their condition, so on a new model those conditions are met by default.
        /// </summary>
        private bool _PostHCCredentials = true;

        public bool PostHCCredentials
        {
            get
            {
                return this._PostHCCredentials;
            }
            set
            {
                this._PostHCCredentials = value;
            }
        }

        string _UserNameVar;

        /// <summary>
        /// The condition points to PostHCCredentials by name as a string, so renaming that property
        /// means updating this argument and the one on UserPasswordVar.
        /// </summary>
        [RequiredIf("PostHCCredentials", true, "menuitem-manager", "JS9")]
        public string UserNameVar
        {
            get
            {
                return this._UserNameVar;
            }
            set
            {
                this._UserNameVar = value;
            }
        }

        string _UserPasswordVar;

        [RequiredIf("PostHCCredentials", true, "menuitem-manager", "JS2")]
        public string UserPasswordVar
        {
            get
            {
                return this._UserPasswordVar;
            }
            set
            {
                this._UserPasswordVar = value;
            }
        }



        /// <summary>
        /// MyUsers and AllUsers both start true on a new model.
        /// </summary>
        bool _MyUsers = true;
        public bool MyUsers
        {
            get
            {
                return this._MyUsers;
            }
            set
            {
                this._MyUsers = value;
            }
        }

        bool _AllUsers = true;
        public bool AllUsers
        {
            get
            {
                return this._AllUsers;
            }
            set
            {
                this._AllUsers = value;
            }
        }

        string _ParentMenuItemName;

        /// <summary>
        /// Required alongside ParentMenuItemId, which carries no attribute, so validation checks
        /// only the name.
        /// </summary>
        [LocalizedRequired("menuitem-manager", "JS4")]
        public string ParentMenuItemName
        {
            get
            {
                return this._ParentMenuItemName;
            }
            set
            {
                this._ParentMenuItemName = value;
            }
        }


        /// <summary>
        /// Starts at 0 until the caller assigns it.
        /// </summary>
        private int _AddedBy = 0;
        public int AddedBy
        {
            get
            {
                return this._AddedBy;
            }
            set
            {
                this._AddedBy = value;
            }
        }

        
        /// <summary>
        /// An auto-property with no initialiser, so it is 0 unless set.
        /// </summary>
        public int OwnerId { get; set; }
    }
}
