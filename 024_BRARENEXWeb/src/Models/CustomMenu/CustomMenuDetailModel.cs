/*
 * Holds one menu item's stored fields for read-only display. It is a plain TemplateModel subclass
 * whose properties read and write private fields or auto-backed values. UrlTrimmed is the one
 * derived value. Unlike CustomMenuModel it has no validation attributes and no initialisers, so a
 * new instance has IsMain, MyUsers, AllUsers and PostHCCredentials false, ids 0 and strings null.
 */
using BRARENEX.Web.Common;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.CustomMenu
{
    public class CustomMenuDetailModel : TemplateModel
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

        /// <summary>
        /// Computed on every read from the current _Url through Utilities.Trim with 31, so it has
        /// no field of its own and follows any later change to Url; the edit model passes 63
        /// instead.
        /// </summary>
        public string UrlTrimmed
        {
            get
            {
                return Utilities.Trim(this._Url, 31);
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

        private bool _IsMain;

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
        /// This is an int here but a string on CustomMenuModel, so copying between the two models
        /// needs a conversion.
        /// </summary>
        private int _VisibleToUsers;

        public int VisibleToUsers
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
        /// Auto-properties, unlike the field-backed ones above; they default to false or null.
        /// </summary>
        public bool PostHCCredentials { get; set; }
        public string UserNameVar { get; set; }
        public string UserPasswordVar { get; set; }

        public bool MyUsers { get; set; }
        public bool AllUsers { get; set; }

        public string ParentMenuItemName { get; set; }
    }
}
