/*
 * Carries one custom menu entry as settable properties on a BusinessBaseObject: its id, label,
 * link, icon, parent entry and name, owner and adder, visibility fields, and a credential flag
 * with two variable names.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    public class CustomMenu : BusinessBaseObject
    {
        public int MenuItemId {get;set;}
        public string DisplayName {get;set;}
        public string Url {get;set;}
        /// <summary>
        /// Being a plain int, an entry without a parent still holds a value, 0 by default, not
        /// null.
        /// </summary>
        public int ParentMenuItemId {get;set;}
        public bool IsMain {get;set;}
        public string VisibleToUsers {get;set;}
        public string IconPath {get;set;}
        public int OwnerId {get;set;}
        public int AddedBy {get;set;}
        public bool PostHCCredentials {get;set;}
        public string UserNameVar {get;set;}
        public string UserPasswordVar {get;set;}
        public DateTime DateAdded {get;set;}
        public bool MyUsers {get;set;}
        public bool AllUsers {get;set;}
        public string ParentMenuItemName {get;set;}

        public override bool MapData(DataRow row)
        {
            return true;
        }
    }
}
